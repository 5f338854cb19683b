/*
 * Opens the in-app purchase view: it activates nen and iab, sets the state of the BackScrip on
 * Back to 1, hides show if it is assigned, and drops the Camera2 depth to -1. naptien does the
 * same without a click sound, and Bt_naptienAchi leaves show and Camera2 untouched.
 */
using UnityEngine;

public class BuyIAB : MonoBehaviour
{	
	public GameObject show,iab,nen;
	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent)
	{
		if (control.name=="Bt_naptien") {
			GameObject.Find("Camera2").GetComponent<SoundClick>().play_click();
			nen.SetActive (true);
			iab.SetActive (true);
			GameObject.Find("Back").GetComponent<BackScrip>().state=1;
			// show may be left unassigned in some scenes, so it is only hidden when set.
			if(show) {
				show.SetActive (false);
			}
			GameObject.Find("Camera2").GetComponent<Camera>().depth=-1;
		}

		if (control.name=="Bt_naptienAchi") {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			nen.SetActive (true);
			iab.SetActive (true);
			GameObject.Find("Back").GetComponent<BackScrip>().state=1;
		}
	}
	public void naptien() {
		nen.SetActive (true);
		iab.SetActive (true);
		GameObject.Find("Back").GetComponent<BackScrip>().state=1;
		if(show) {
			show.SetActive (false);
		}
		GameObject.Find("Camera2").GetComponent<Camera>().depth=-1;
	}
}
