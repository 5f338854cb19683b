/*
 * Routes clicks and touches from the df UI to the motorcycle and the pause screen. Start caches
 * the BikeControler on the "Motorcycle" object, which the gun and nitro handlers then use, so
 * those handlers rely on Start having run first.
 */
using UnityEngine;

public class EventGUI : MonoBehaviour {

	public GameObject pausePanel;
	public GameObject inGameGUI;
	
	private BikeControler bikeControl;
	
	// Use this for initialization
	void Start () {
		bikeControl = GameObject.Find("Motorcycle").GetComponent<BikeControler>();
	}
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent) {
		
		if(control.name == "ButtonPause"){
			((SoundClick)GameObject.Find("Camera").GetComponent("SoundClick")).play_click();

			// Pausing needs running time, the GAME_PLAY state and no first play, so a second click
			// while already paused does nothing.
			if(Time.timeScale != 0 && GameOverScrip.state == GameOverScrip.GAME_PLAY && !MotoState.checkFirstPlay)
			{
				if(!BikeControler.check_ad_banner && !MotoState.checkFirstPlay && MotoState.check_ads && MotoState.check_ads)
				{
					BikeControler.check_ad_banner = true;
				}
				
				Time.timeScale = 0;
				inGameGUI.SetActive(false);
				pausePanel.SetActive(true);
			}
		}
	}
	
	public void OnMultiTouch(dfControl control, dfTouchEventArgs touchData) {
		if(control.name == "ButtonGun"){
			bikeControl.ButtonGun();	
		}	
		if(control.name == "ButtonNitro"){
			bikeControl.DownNitro(true);	
		}	
	}
	
	public void OnMouseDown(dfControl control, dfMouseEventArgs mouseEvent) {
		if(control.name == "ButtonGun"){
			bikeControl.ButtonGun();	
		}	
		if(control.name == "ButtonNitro"){
			bikeControl.DownNitro(true);	
		}	
	}
	
	/// <summary>
	/// Nitro stays on from the press until mouse-up passes false here.
	/// </summary>
	public void OnMouseUp(dfControl control, dfMouseEventArgs mouseEvent) {
		if(control.name == "ButtonNitro"){
			bikeControl.DownNitro(false);	
		}	
	}
	
}
