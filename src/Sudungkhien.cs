/*
 * Spends one MotoState.soluongkhien charge when ImageShield is clicked during play, setting the
 * bike's sudungkhien flag and a thoigianbaove of 5, and keeps the NumbShield label in step with
 * the count.
 */
using UnityEngine;

public class Sudungkhien : MonoBehaviour {
	private BikeControler bikeController;
	private dfLabel numShield;
	// Use this for initialization
	void Start () {
        GameObject.Find("NumbShield").GetComponent<dfLabel>().Text = MotoState.soluongkhien.ToString();
		bikeController = GameObject.Find ("Motorcycle").GetComponent<BikeControler>();
		numShield = GameObject.Find ("NumbShield").GetComponent<dfLabel>();
	}
	
	// Update is called once per frame
	void Update () {
		// Deactivating this object at zero also stops this Update, so nothing here turns it back
		// on.
		if(MotoState.soluongkhien == 0){
			this.gameObject.SetActive(false);
		}
		
	}
    public void OnClick(dfControl control,dfMouseEventArgs mouseEvent){
		// The click only counts in the play state, at a time scale of exactly 1, with no shield
		// already in use and not on the first play.
		if(control.name == "ImageShield" && GameOverScrip.state == GameOverScrip.GAME_PLAY && Time.timeScale == 1 &&
						!bikeController.sudungkhien && !MotoState.checkFirstPlay)
		{
			MotoState.soluongkhien -=1;
			bikeController.sudungkhien =true;
			bikeController.thoigianbaove = 5;
			numShield.Text = string.Empty + MotoState.soluongkhien;
		}
	}
}
