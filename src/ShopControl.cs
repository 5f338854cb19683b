/*
 * Drives a shop screen that shows one of six moto objects at a time, chosen by the shared
 * MotoState.state_moto value (1 to 6). The back and next buttons in OnClick wrap that value
 * around, activate the new moto at x 5 or -5 and set check_back_next. Update then slides that moto
 * toward x 0 each frame through the matching show_moto method. The buy button spends
 * MotoState.gold against costCoinMoto and marks buyMoto, both indexed by state_moto - 1. The go
 * button only leaves once that buyMoto entry is true, and Update rewrites the gold label every
 * frame using formatString.
 */
using UnityEngine;
using System.Text;
public class ShopControl : MonoBehaviour
{
	public GameObject moto1;
	public GameObject moto2;
	public GameObject moto3;
	public GameObject moto4;
	public GameObject moto5;
	
	public GameObject moto6;
	/// <summary>
	/// Slide direction set by OnClick. It is 0 until a back or next press, so nothing slides at
	/// first. It is 1 after back, where the moto enters at x 5 and moves left, and 2 after next,
	/// where it enters at x -5 and moves right. It stays set after the moto arrives; the show
	/// methods then simply stop moving it.
	/// </summary>
	private int check_back_next;
	public GameObject hieuung_phaohoa;
	// Use this for initialization
	bool  check_go=true;
	/// <summary>
	/// Gold label looked up by name in Start and written every frame in Update, so an object named
	/// Sovang with a dfLabel must exist when this component starts.
	/// </summary>
	private dfLabel vang;
	void Start ()
	{
		vang = GameObject.Find ("Sovang").GetComponent<dfLabel> ();
		// Only the moto matching state_moto is activated and the other five are deactivated; a
		// value outside 1 to 6 leaves every moto as it was set in the scene.
		if (MotoState.state_moto == 1) {
			moto1.SetActive(true);
			moto2.SetActive(false);
			moto3.SetActive(false);
			moto4.SetActive(false);
			moto5.SetActive(false);
			moto6.SetActive(false);
		
		}
		if (MotoState.state_moto == 2) {
			moto1.SetActive(false);
			moto2.SetActive(true);
			moto3.SetActive(false);
			moto4.SetActive(false);
			moto5.SetActive(false);
			moto6.SetActive(false);
		}
		if (MotoState.state_moto == 3) {
			moto1.SetActive(false);
			moto2.SetActive(false);
			moto3.SetActive(true);
			moto4.SetActive(false);
			moto5.SetActive(false);
			moto6.SetActive(false);
		}
		if (MotoState.state_moto == 4) {
			moto1.SetActive(false);
			moto2.SetActive(false);
			moto3.SetActive(false);
			moto4.SetActive(true);
			moto5.SetActive(false);
			moto6.SetActive(false);
		}
		if (MotoState.state_moto == 5) {
			moto1.SetActive(false);
			moto2.SetActive(false);
			moto3.SetActive(false);
			moto5.SetActive(true);
			moto4.SetActive(false);
			moto6.SetActive(false);
		}
		if (MotoState.state_moto == 6) {
			moto1.SetActive(false);
			moto2.SetActive(false);
			moto3.SetActive(false);
			moto5.SetActive(false);
			moto4.SetActive(false);
			moto6.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Runs every frame regardless of input, so gold spent in OnClick shows on the label by the
		// next frame.
		vang.Text = formatString (MotoState.gold);
		// Only the currently selected moto is moved; the previously selected one was already
		// deactivated in OnClick.
		if (check_back_next == 1) {			
			if (MotoState.state_moto == 1) {
				show_moto11 ();
			}
			if (MotoState.state_moto == 2) {
				show_moto22 ();
			}
			if (MotoState.state_moto == 3) {
				show_moto33 ();
			}
			if (MotoState.state_moto == 4) {
				show_moto44 ();
			}
			if (MotoState.state_moto == 5) {
				show_moto55 ();
			}
			if (MotoState.state_moto == 6) {
				show_moto66 ();
			}
		}
		
		if (check_back_next == 2) {			
			if (MotoState.state_moto == 1) {
				show_moto1 ();
			}
			if (MotoState.state_moto == 2) {
				show_moto2 ();
			}
			if (MotoState.state_moto == 3) {
				show_moto3 ();
			}
			if (MotoState.state_moto == 4) {
				show_moto4 ();
			}
			if (MotoState.state_moto == 5) {
				show_moto5 ();
			}
			if (MotoState.state_moto == 6) {
				show_moto6 ();
			}
		}
	}
	/// <summary>
	/// show_moto1 to show_moto6 move their moto right by 10 units per second while x is at most 0.
	/// A moto entering at -5 therefore arrives in about 0.5 s and stops just past 0, on the first
	/// frame that crosses it. Y and z are forced to 0 on every step.
	/// </summary>
	void show_moto1 ()
	{
		if (moto1.transform.position.x <= 0) {
			moto1.transform.position = new Vector3 (moto1.transform.position.x + Time.deltaTime * 10, 0, 0);		
		}
	}
	
	void show_moto2 ()
	{
		if (moto2.transform.position.x <= 0) {
			moto2.transform.position = new Vector3 (moto2.transform.position.x + Time.deltaTime * 10, 0, 0);		
		}
		
	}
	
	void show_moto3 ()
	{
		if (moto3.transform.position.x <= 0) {
			moto3.transform.position = new Vector3 (moto3.transform.position.x + Time.deltaTime * 10, 0, 0);		
		}
		
	}
	
	void show_moto4 ()
	{
		if (moto4.transform.position.x <= 0) {
			moto4.transform.position = new Vector3 (moto4.transform.position.x + Time.deltaTime * 10, 0, 0);		
		}
		
	}
	
	void show_moto5 ()
	{
		if (moto5.transform.position.x <= 0) {
			moto5.transform.position = new Vector3 (moto5.transform.position.x + Time.deltaTime * 10, 0, 0);		
		}
		
	}
	
	void show_moto6 ()
	{
		if (moto6.transform.position.x <= 0) {
			moto6.transform.position = new Vector3 (moto6.transform.position.x + Time.deltaTime * 10, 0, 0);		
		}
		
	}
	/// <summary>
	/// show_moto11 to show_moto66 mirror the methods above, moving left by 10 units per second
	/// while x is at least 0, so a moto entering at 5 stops just below 0. The Vector4 values in the
	/// last three are converted to Vector3 on assignment.
	/// </summary>
	void show_moto11 ()
	{
		if (moto1.transform.position.x >= 0) {
			moto1.transform.position = new Vector3 (moto1.transform.position.x - Time.deltaTime * 10, 0, 0);		
		}
	}
	
	void show_moto22 ()
	{
		if (moto2.transform.position.x >= 0) {
			moto2.transform.position = new Vector3 (moto2.transform.position.x - Time.deltaTime * 10, 0, 0);		
		}
		
	}
	
	void show_moto33 ()
	{
		if (moto3.transform.position.x >= 0) {
			moto3.transform.position = new Vector3 (moto3.transform.position.x - Time.deltaTime * 10, 0, 0);		
		}
		
	}
	
	void show_moto44 ()
	{
		if (moto4.transform.position.x >= 0) {
			moto4.transform.position = new Vector4 (moto4.transform.position.x - Time.deltaTime * 10, 0, 0);		
		}
		
	}
	
	void show_moto55 ()
	{
		if (moto5.transform.position.x >= 0) {
			moto5.transform.position = new Vector4 (moto5.transform.position.x - Time.deltaTime * 10, 0, 0);		
		}
		
	}
	
	void show_moto66 ()
	{
		if (moto6.transform.position.x >= 0) {
			moto6.transform.position = new Vector4 (moto6.transform.position.x - Time.deltaTime * 10, 0, 0);		
		}
		
	}
	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent)
	{
		// All buttons share this handler, and each branch is selected by comparing the clicked
		// control's name.
		if(control.name == "Muavang")
		{
			GameObject.Find ("Camera2").GetComponent<SoundClick>().play_click();
			// Price and ownership arrays are indexed by state_moto - 1, so state_moto 3 reads
			// costCoinMoto[2]. With gold 1500 and a cost of 1000, gold drops to 500 and the
			// purchase goes through; with gold below the cost, only a notice is shown.
			if (MotoState.gold >= MotoState.costCoinMoto [MotoState.state_moto - 1]) {
				MotoState.gold -= MotoState.costCoinMoto [MotoState.state_moto - 1];
				// The firework copy keeps the template's x, y and rotation but is placed one unit
				// lower in z.
				Instantiate(hieuung_phaohoa,new Vector3 (hieuung_phaohoa.transform.position.x, hieuung_phaohoa.transform.position.y, hieuung_phaohoa.transform.position.z-1), hieuung_phaohoa.transform.rotation);
				MotoState.buyMoto [MotoState.state_moto - 1] = true;
				GameObject.Find ("InfoMoto").GetComponent<InfoMotor> ().GetInfo (MotoState.state_moto);
				// Hides this object's parent after a purchase, which also deactivates this object
				// and stops its Update.
				gameObject .transform.parent .gameObject .SetActive (false);
			}
			else{
				GameObject.Find ("Thongbao").GetComponent<ThongbaoControl>().thongbao("You not enough gold");
			}
		}

		if(control.name == "Bt_go")
		{
			GameObject.Find ("Camera2").GetComponent<SoundClick>().play_click();
			if(MotoState.buyMoto [MotoState.state_moto - 1]){
				// Clearing check_go blocks the back and next branches below, so the selection
				// cannot change while the fade to the next level runs.
				check_go = false;
				GameObject.Find ("Admob").GetComponent <AdmobControl> ().hideBaner ();
				AutoFade.LoadLevel("Shop",0.5f,0.5f,Color.black);
				LoadInfo.SaveInfo(1);
			}
			else{
				GameObject.Find ("Thongbao").GetComponent<ThongbaoControl>().thongbao("You must buy this Moto "); 
			}
		}
		if(control.name == "Bt_back")
		{
			GameObject.Find ("Camera2").GetComponent<SoundClick>().play_click();
			AutoFade.LoadLevel("Menu",0.5f,0.5f,Color.black);
			GameObject.Find ("Admob").GetComponent <AdmobControl> ().hideBaner ();
			LoadInfo.SaveInfo(1);
		}
		if(control.name == "Bt_achievement")
		{
			GameObject.Find ("Camera2").GetComponent<SoundClick>().play_click();
			MotoState.check_achievement_view = 2;
			GameObject.Find ("Admob").GetComponent <AdmobControl> ().hideBaner ();
			AutoFade.LoadLevel("Achievement",0.5f,0.5f,Color.black);
			LoadInfo.SaveInfo(1);
		}
		if(control.name == "bt_backxe" && check_go)
		{
			GameObject.Find ("Camera2").GetComponent<SoundClick>().play_click();
			// Back steps down by one and wraps 1 to 6. The new moto starts at x 5 so it slides in
			// from the right, and the old one is hidden at once.
			check_back_next = 1;
			if (MotoState.state_moto == 1) {
				Debug.Log ("Con cho hung");
				MotoState.state_moto = 6;      
				moto6.SetActive (true);
				moto1.SetActive (false);
				moto6.transform.position = new Vector3 (5, 0, 0);
			} else if (MotoState.state_moto == 2) {
				
				MotoState.state_moto = 1;
				moto1.SetActive (true);
				moto2.SetActive (false);
				moto1.transform.position = new Vector3 (5, 0, 0);
			} else if (MotoState.state_moto == 3) {
				
				MotoState.state_moto = 2;
				moto2.SetActive (true);
				moto3.SetActive (false);
				moto2.transform.position = new Vector3 (5, 0, 0);
				
			} else if (MotoState.state_moto == 4) {
				
				MotoState.state_moto = 3;
				moto3.SetActive (true);
				moto4.SetActive (false);
				moto3.transform.position = new Vector3 (5, 0, 0);
			} else if (MotoState.state_moto == 5) {
				MotoState.state_moto = 4;
				moto4.SetActive (true);
				moto5.SetActive (false);
				moto4.transform.position = new Vector3 (5, 0, 0);	
			} else if (MotoState.state_moto == 6) {
				
				MotoState.state_moto = 5;
				moto5.SetActive (true);
				moto6.SetActive (false);
				moto5.transform.position = new Vector3 (5, 0, 0);
				
			}
			// Refreshes the info panel for the new selection; this also runs when no branch above
			// matched.
			GameObject.Find ("InfoMoto").GetComponent<InfoMotor> ().GetInfo (MotoState.state_moto);
		}
		if(control.name == "bt_nextxe" && check_go)
		{
			GameObject.Find ("Camera2").GetComponent<SoundClick>().play_click();
			// Next steps up by one and wraps 6 to 1, placing the new moto at x -5 so it slides in
			// from the left.
			check_back_next = 2;
			if (MotoState.state_moto == 1) {
				MotoState.state_moto = 2;
				moto2.SetActive (true);
				moto1.SetActive (false);
				moto2.transform.position = new Vector3 (-5, 0, 0);
			} else if (MotoState.state_moto == 2) {
				
				MotoState.state_moto = 3;
				moto3.SetActive (true);
				moto2.SetActive (false);
				moto3.transform.position = new Vector3 (-5, 0, 0);
			} else if (MotoState.state_moto == 3) {
				
				MotoState.state_moto = 4;
				moto4.SetActive (true);
				moto3.SetActive (false);
				moto4.transform.position = new Vector3 (-5, 0, 0);
				
				
			} else if (MotoState.state_moto == 4) {
				
				MotoState.state_moto = 5;
				moto5.SetActive (true);
				moto4.SetActive (false);
				moto5.transform.position = new Vector3 (-5, 0, 0);
			} else if (MotoState.state_moto == 5) {
				MotoState.state_moto = 6;
				moto6.SetActive (true);
				moto5.SetActive (false);
				moto6.transform.position = new Vector3 (-5, 0, 0);
				
			} else if (MotoState.state_moto == 6) {
				
				MotoState.state_moto = 1;
				moto1.SetActive (true);
				moto6.SetActive (false);
				moto1.transform.position = new Vector3 (-5, 0, 0);
			}
			GameObject.Find ("InfoMoto").GetComponent<InfoMotor> ().GetInfo (MotoState.state_moto);
			
		}
	}
	/// <summary>
	/// Inserts a comma every three digits counting from the right, building the string backwards
	/// and reversing it at the end. For 1234567 the loop appends 7,6,5 then a comma, then 4,3,2 and
	/// a comma, then 1, giving 765,432,1, which reverses to 1,234,567. The countChar check skips a
	/// comma after the leftmost digit, so 123456 becomes 123,456 rather than ,123,456.
	/// </summary>
	public  string formatString( int numb){
		StringBuilder sb = new StringBuilder ();
		string charReplace = ",";
		string strNumb = numb.ToString ();
		int countChar=0;
		for(int i = strNumb.Length-1; i>=0; i--){
			countChar++;
			if(countChar%3==0 && countChar != strNumb.Length){
				sb.Append(strNumb[i]);
				sb.Append(charReplace);
			}
			else{
				sb.Append(strNumb[i]);
			}
		}
		
		return StringReverseXor.ReverseXor (sb.ToString ());
	}
}
