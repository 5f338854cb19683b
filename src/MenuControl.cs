/*
 * Runs the main menu screen. Awake fixes a 480x800 fullscreen resolution and keeps the device
 * awake. Start looks up the backdrop, the two toggle sprites, the info label and the SoundClick
 * player by object name. Update repaints the sound and vibrate toggles from the MotoState flags
 * every frame, and OnClick dispatches on the clicked control's name. Opening a panel raises the
 * backdrop to ZOrder 1, plays the panel's tween and sets the shared check_view; closing lowers it
 * to 0 and snaps the panel back to its parked offscreen spot. Start must run before any click,
 * because soundclick is filled there.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
public class MenuControl : MonoBehaviour {
	dfTweenVector3 ef_dichuyen;
	dfSprite nenFind;
	/// <summary>
	/// Shared across scripts: 0 while no menu panel is open, 1 for settings or account, 2 for the
	/// info panel.
	/// </summary>
	public static int check_view = 0;
	dfSprite bt_sound;
	dfSprite bt_vibrate;
	dfLabel tenFind;
	dfLabel thanhphanFind;
	static SoundClick soundclick;
	static GameObject Ads;
	
	void Awake() {
		// The same 480x800 design size that the OnGUI scripts scale their layouts from.
		Screen.SetResolution (480, 800, true);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Start() {

		nenFind = GameObject.Find ("nen").GetComponent<dfSprite> ();
		// The backdrop starts behind the panels; each dialog lifts it to 1 and each close sets it
		// back to 0.
		nenFind.ZOrder = 0;
		bt_sound = GameObject.Find ("bt_sound").GetComponent<dfSprite> ();
		bt_vibrate = GameObject.Find ("bt_vibrate").GetComponent<dfSprite> ();
		thanhphanFind = GameObject.Find ("Thanhphan").GetComponent<dfLabel> ();
		soundclick = GameObject.Find ("UI Camera").GetComponent<SoundClick> ();
		
	}
	
	// Update is called once per frame
	void Update () { 
		// Polled every frame rather than set on click, so the toggles also follow flag changes
		// made elsewhere, such as by the MUSIC and SOUND buttons in MyCustomButtonVer5.
		if (MotoState.check_sound) {
			bt_sound.SpriteName = "nut-on";
		} else {
			bt_sound.SpriteName = "nut-off";		
		}
		if (MotoState.check_vibrate) {
			bt_vibrate.SpriteName = "nut-on";
		} else {
			bt_vibrate.SpriteName = "nut-off";
			
		}
		
	}

	/// <summary>
	/// The names are distinct, so at most one branch acts per click, and an unknown name does
	/// nothing. The Ads branch only plays the click sound, and only while MotoState.check_ads is
	/// set.
	/// </summary>
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent) {
		if (MotoState.check_ads && control.name == "Ads") {
			soundclick.play_click ();
		}
		if (control.name == "Bt_Achievement") {
			GameObject.Find ("Admob").GetComponent<AdmobControl> ().hideBaner ();
			soundclick.play_click ();
			MotoState.check_achievement_view = 1;
			AutoFade.LoadLevel ("Achievement", 0.5f, 0.5f, Color.black);
		}

		
		if (control.name == "Bt_play") {
			GameObject.Find ("Admob").GetComponent<AdmobControl> ().hideBaner ();
			MotoState.NameScreen = "ShowR";
			AutoFade.LoadLevel ("Loading", 0.5f, 0.5f, Color.black);
			soundclick.play_click ();
		}
		if (control.name == "Bt_moregame") {
			Application.OpenURL ("https://store.example/publishers?publisherId=Sample%2BPublisher&appId=APP_ID");
			soundclick.play_click ();
		}
		if (control.name == "bt_sound") {
			soundclick.play_click ();
			// Flip first, then start background music only if the flag is now on; SaveInfo(5)
			// stores the new setting.
			MotoState.check_sound = !MotoState.check_sound;
			if(MotoState.check_sound){
				soundclick.play_nen();				
			}
			LoadInfo.SaveInfo (5);
		}
		if (control.name == "bt_vibrate") {
			soundclick.play_click ();
			MotoState.check_vibrate = !MotoState.check_vibrate;
			if (MotoState.check_vibrate) {
				// A short vibration confirms the new on state; turning vibrate off gives none.
				Handheld.Vibrate();
			}
			LoadInfo.SaveInfo (5);
		}
		if (control.name == "Bt_setting") {
			MenuControl.check_view = 1;
			GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder = 1;
			GameObject.Find ("Bg_setting").GetComponent<dfTweenVector3>().Play ();
			soundclick.play_click ();
		}
		if (control.name == "Bt_Account" || control.name == "Bt_Signin") {
			MenuControl.check_view = 1;
			GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder = 1;
			
			GameObject.Find ("Bg_Account").GetComponent<dfTweenVector3>().Play ();
			soundclick.play_click ();
			// Parks the settings panel at its offscreen spot in case it was still showing.
			GameObject.Find ("Bg_setting").GetComponent<dfSprite> ().RelativePosition = new Vector3(-501, 159, 0);
		}
		if (control.name == "bt_oksetting") {
			MenuControl.check_view = 0;
			GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder = 0;
			GameObject.Find ("Bg_setting").GetComponent<dfSprite>().RelativePosition = new Vector3(-501, 159, 0);
			
			soundclick.play_click ();
		}
		
		
		if (control.name == "Bt_info") {
			
			MenuControl.check_view = 2;
			soundclick.play_click ();
			GameObject.Find ("Bg_setting").GetComponent<dfSprite> ().RelativePosition = new Vector3(-501, 159, 0);
			GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder = 1;
			GameObject.Find ("Bg_info").GetComponent<dfTweenVector3>().Play ();
			// The info text uses the label cached in Start, while the title is looked up by name.
			thanhphanFind.gameObject.GetComponent<dfTweenVector3> ().Play ();
			GameObject.Find ("Ten").GetComponent<dfTweenVector3>().Play ();
		} 
		if (control.name == "bt_close_info") {
			MenuControl.check_view = 0;
			soundclick.play_click ();
			GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder = 0;
			GameObject.Find ("Bg_info").GetComponent<dfSprite> ().RelativePosition = new Vector3(-501, 159, 0);
			
		}
		if (control.name == "bt_close_account") {
			closeDialog();
		}
	}
	public  void closeDialog(){
		
		MenuControl.check_view = 0;
		soundclick.play_click ();
		GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder = 0;
		// The account panel parks at (-531, 147), not the (-501, 159) used by the settings and
		// info panels.
		GameObject.Find ("Bg_Account").GetComponent<dfSprite> ().RelativePosition = new Vector3(-531, 147, 0);
		
	}
	
	public void showSignIn(){

		MenuControl.check_view = 1;
		GameObject.Find ("nen").GetComponent<dfSprite> ().ZOrder = 1;
		
		GameObject.Find ("Bg_Account").GetComponent<dfTweenVector3>().Play ();
		soundclick.play_click ();
		GameObject.Find ("Bg_setting").GetComponent<dfSprite> ().RelativePosition = new Vector3(-501, 159, 0);
		// GameObject.Find only finds active objects, so LoginAlert must still be active when this
		// runs.
		GameObject.Find("LoginAlert").SetActive(false);
	}
}
