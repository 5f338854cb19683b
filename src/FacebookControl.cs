/*
 * Plays a click sound from "UI Camera" when "Bt_facebook" is clicked.
 */
using UnityEngine;


public class FacebookControl : MonoBehaviour {

	public FacebookControl ()
	{
	}

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent) {
		if(control.name == "Bt_facebook"){	
			((SoundClick)GameObject.Find("UI Camera").GetComponent("SoundClick")).play_click();
		}			
	}
	
}
