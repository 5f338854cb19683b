/*
 * Handles the in-game pause and quit-confirm buttons by control name. It switches between the
 * pause and confirm panels, resumes play, toggles sound and vibration, or leaves for another
 * scene. Resume and every case that leaves the scene set Time.timeScale back to 1 first, because
 * the time scale carries over into the next scene. The sound and vibration toggles flip a
 * MotoState flag, recolor the button and save with LoadInfo.SaveInfo(5).
 */
using UnityEngine;

public class VanInGameButtonClick : MonoBehaviour
{
	public SoundClick soundclick;
	public PauseScrip pausescript;
	public GameObject pausePanel;	
	public GameObject confirmQuitPanel;//Confirm Quit
	public GameObject ingameGUI;
	//Ham xu ly su kien onClick
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent) 
	{ 			
		// The sound and vibration cases recolor this object's own dfButton, so they assume the
		// handler sits on that button.
		dfButton btn = GetComponent<dfButton>();
		switch (control.name)
		{
			case "Button Quit":				
				soundclick.play_click();
				confirmQuitPanel.SetActive(true);
				pausePanel.SetActive(false);
				break;

			case "NoQuit":				
				soundclick.play_click();
				pausePanel.SetActive(true);
				confirmQuitPanel.SetActive(false);
				break;

			case "YesQuit":				
				soundclick.play_click();
				Time.timeScale = 1;
				AutoFade.LoadLevel("Shop",0.5f,0.5f, Color.black);
				break;
			
			case "Button Resume":				
				soundclick.play_click();
				ingameGUI.SetActive(true);
				pausePanel.SetActive(false);
				confirmQuitPanel.SetActive(false);
				// Resuming needs both a pause state of 0 and a time scale of 1.
				pausescript.state = 0;
				Time.timeScale = 1;				
				break;
			
			case "Button Retry":				
				Time.timeScale = 1;						
				AutoFade.LoadLevel("ShowR",0.5f,0.5f, Color.black);					
				break;
				
			case "Button Sound":				
				MotoState.check_sound = !MotoState.check_sound;
				// On shows the hover color and off shows the disabled color. The focus color is
				// set to match so the button looks the same after it is clicked.
				btn.NormalBackgroundColor = MotoState.check_sound ? btn.HoverBackgroundColor : btn.DisabledColor;
				btn.FocusBackgroundColor = btn.NormalBackgroundColor;
				LoadInfo.SaveInfo(5);
				break;
			
			case "Button Vibrate":									
				MotoState.check_vibrate = !MotoState.check_vibrate;
				btn.NormalBackgroundColor = MotoState.check_vibrate ? btn.HoverBackgroundColor : btn.DisabledColor;
				btn.FocusBackgroundColor = btn.NormalBackgroundColor;
				LoadInfo.SaveInfo(5);			
				break;
			
			// Run Again saves with SaveInfo(4) and names gameplay as the next scene before fading
			// to Loading.
			case "Button Run Again":				
				Time.timeScale = 1;
				soundclick.play_click();	
				MotoState.NameScreen = "gameplay";
				LoadInfo.SaveInfo(4);										
				AutoFade.LoadLevel("Loading",0.5f,0.5f, Color.black);
				break;
				
			case "Button Menu":
				Time.timeScale = 1;
				// Button Menu goes straight to ShowR without a fade.
				Application.LoadLevel ("ShowR");		
				break;
				
			// Button Facebookk does nothing.
			case "Button Facebookk":
				break;
				
			case "Button Shopp":
				Time.timeScale = 1;		
				AutoFade.LoadLevel("Shop",0.5f,0.5f, Color.black);
				break;
				
			case "Button Rankk":
				Time.timeScale = 1;		
				AutoFade.LoadLevel("Leaderboard",0.5f,0.5f, Color.black);
				break;
		}		
	}
}
