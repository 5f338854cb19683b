/*
 * Shows the nitro gauge and runs a staged pickup effect. Start picks the bike that matches
 * MotoState.state_moto and takes its BikeControler. Update fills the nitro sprite with the shown
 * value as a share of c_nitroPercent, scaled to 0.8 of full. AddNitro sets stage 3: after 0.1 s it
 * adds 30 or 20 nitro to the bike and freezes the shown value. Stage 4 then counts that value up
 * at 100 per second to the real one and returns to stage 0. A white overlay covers the gauge
 * during stage 3.
 */
using UnityEngine;

public class NitroBot : MonoBehaviour {
	public Texture2D nitrotrang;
	bool kiemtratang = false;
	float perView;
	float percent = 100;
	float scale = 0;
	GameObject moto;
	public GameObject moto1;
	public GameObject moto2;
	public GameObject moto3;
	public GameObject moto4;
	public GameObject moto5;
	public GameObject moto6;
	float x ;
	float y ;
	bool dungnitrodo = false;	
	float startX;
	float startY;
	Vector2 velocity;
	float timeNitro;
	int stateNitro;
	dfSprite nitro;
	BikeControler bikeControl;
	void OnGUI(){
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / (float)480, Screen.height/(float)800, 1)); 
				
		if (stateNitro == 3) {
			
			GUI.DrawTexture (new Rect (428, 58, 52, 120), nitrotrang);
		}

		
		
	}

	void Start () {

		nitro  = GameObject.Find("nitro").GetComponent<dfSprite>();
				if (MotoState.state_moto == 1) {
						moto = moto1;
				} 
				if (MotoState.state_moto == 2) {
						moto = moto2;
				} 
				if (MotoState.state_moto == 3) {
						moto = moto3;
				} 
				if (MotoState.state_moto == 4) {
						moto = moto4;
				} 
				if (MotoState.state_moto == 5) {
						moto = moto5;
				} 
				if (MotoState.state_moto == 6) {
						moto = moto6;
				} 

		// A state_moto outside 1 to 6 leaves moto null, so this call throws.
		bikeControl = moto.GetComponent<BikeControler> ();
	}
	
	void Update () {
		percent = bikeControl.nitroPercent;
		if (!kiemtratang) {
			perView = percent;
		}
		// Example: perView 50 with c_nitroPercent 100 gives a FillAmount of 0.4.
		nitro.FillAmount = perView/bikeControl.c_nitroPercent*0.8f;
		if (stateNitro == 1) {
			if (scale < 1) {
				scale += Time.deltaTime *5;
			}else {
				scale = 1;
				stateNitro = 2;
				velocity = new Vector2(445-startX,130 - startY);


			}

		}
		if (stateNitro == 2) {


			if (x < 445) {
				x += velocity.x*Time.deltaTime;
				y += velocity.y*Time.deltaTime;
				scale -= Time.deltaTime*0.7f;
			}else {
				stateNitro = 3;
				scale = 0;
			}

		}
		if (stateNitro == 3) {
				if (timeNitro<0.1f) {
					timeNitro+= Time.deltaTime;
				} else {//thêm nitro ở đây
						// dungnitrodo, passed in through AddNitro, picks the larger bonus of 30.
						if (dungnitrodo) {
				bikeControl.AddNitro(30);
			} else {
				bikeControl.AddNitro(20);
			}

							stateNitro = 4;
							kiemtratang = true;
			
				}
	


		}
		if (stateNitro == 4) {
		// timeNitro is not reset between stages 3 and 4, so stage 4 waits only about another 0.1 s
		// before counting up.
		if (timeNitro<0.2f) {
			timeNitro+= Time.deltaTime;
		} else {

			if (perView <percent) {
				perView += Time.deltaTime*100f ;

			}else {
				if (perView > percent) {

					perView = percent;
				}else {
					perView = percent;
				}

				stateNitro = 0;
				kiemtratang = false;
				timeNitro = 0;

			}

		}

	}





}
	public void AddNitro(bool check){
		stateNitro = 3;
		MotoState.nitro ++;
		dungnitrodo = check;

	}
}
