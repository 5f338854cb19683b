/*
 * Shows the run's score on the label it sits on and keeps MotoState's best distance and high score
 * up to date. Start picks the active motorbike from MotoState.state_moto and records its starting
 * z. Update recomputes every half second, and OnDisable once more at the end. AchievementObject,
 * the tier record AchievementScrip builds its lists from, also lives here.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	private GameObject moto ;
	public GameObject moto1 ;
	public GameObject moto2;
	public GameObject moto3;
	public GameObject moto4;
	public GameObject moto5;
	public GameObject moto6;
	private float vitridau = 0;
	private float vitrisau = 0;
	public int score =0;
	private dfLabel diem  ;
	private Transform tr;
	public CoinInfo coininfo;
	private float timer =0;
	// Use this for initialization
	void Start () {
		// state_moto must be 1 to 6; otherwise moto stays null and the next line fails.
		if(MotoState.state_moto==1)
			moto = moto1;

		if (MotoState.state_moto==2) 
			moto = moto2;
		if(MotoState.state_moto==3)
			moto = moto3;

		if (MotoState.state_moto==4) 
			moto = moto4;
		if(MotoState.state_moto==5)
			moto = moto5;
		if (MotoState.state_moto==6) 
			moto = moto6;
		
		vitridau =  moto.transform.position.z;
		diem = GetComponent<dfLabel> ();
		tr = transform;

	}


	void OnDisable(){
		vitrisau = moto.transform.position.z;
		score = (int)(vitrisau-vitridau);
		// Distance records are skipped on the first play and in the guide state.
		if (score > MotoState.distance && !MotoState.checkFirstPlay &&GameOverScrip.state!=GameOverScrip.GAME_GUIDe){
			MotoState.distance = score;
		}
		// Each coin and each hit counts as 100 m before the ×50: 120 m, 3 coins and 2 hits give
		// (120 + 300 + 200) × 50 = 31000.
		int total = (score + coininfo.coin * 100 + coininfo.hit * 100) * 50;
		diem.Text = formatString (total);
		
		// The high score changes only once the run has ended, by being caught or by game over.
		if(GameOverScrip.state==GameOverScrip.GAME_CATCH||GameOverScrip.state==GameOverScrip.GAME_OVER){
			if(MotoState.highScore<total){
				MotoState.highScore = total;
			}
		}//if

	}
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if (timer > 0.5f) {

			vitrisau = moto.transform.position.z;
			score = (int)(vitrisau - vitridau);
			if (score > MotoState.distance && !MotoState.checkFirstPlay &&GameOverScrip.state!=GameOverScrip.GAME_GUIDe) {
				MotoState.distance = score;
			}
			int total = (score + coininfo.coin * 100 + coininfo.hit * 100) * 50;

			diem.Text = formatString (total);
		
			if(GameOverScrip.state==GameOverScrip.GAME_CATCH||GameOverScrip.state==GameOverScrip.GAME_OVER){
				if(MotoState.highScore<total){
					MotoState.highScore = total;
				}
			}

			timer = 0;
		}
	}

	/// <summary>
	/// Walks the digits from the right and adds a comma after every third unless it is the leading
	/// digit, so 31000 becomes "000,13" in the builder, which ReverseXor then receives.
	/// </summary>
	public string formatString(int numb){
		System.Text.StringBuilder sb = new System.Text.StringBuilder ();
		string delimiter = ",";
		string input = numb.ToString () ;
		int count = 0;
		for (int i = input.Length - 1; i >= 0; i--) {
			count ++;
			if (count %3==0&&count!=input.Length) {
				sb.Append(input[i]);
				sb.Append(delimiter);
			}//if
			else {
				sb.Append(input[i]);
			}//else
			
		}//for
		// chuỗi đã đảo ngược
		
		return StringReverseXor.ReverseXor (sb.ToString());
	}//string
}

public class AchievementObject
{

	public int type;
	public string namee;
	public string info;
	public float process;
	public float target;
	public int coin;
	public bool complete;
	public bool getPrize;

	/// <summary>
	/// Clamps process to target and sets complete when the target is already reached;
	/// AchievementScrip reads namee, info, target and coin.
	/// </summary>
	public AchievementObject( int type,string name,string info ,float process,float target, int coin,bool getPrize){
		
		this.type = type;
		this.namee = name;
		this.info= info;
		this.process = process;
		this.target = target;
		this.coin = coin;
		this.getPrize = getPrize;
		
		if (this.process >= this.target) {
			this.complete = true;
			this.process = target;
		}
	}
}
