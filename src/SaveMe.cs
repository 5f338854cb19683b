/*
 * Offers a paid continue after the player loses. OnEnable hides the in-game GUI. Once
 * GameOverScrip.state becomes GAME_OVER or GAME_CATCH, Update runs a four-second countdown, shows
 * it on a sibling "Time" sprite, and hides parentt when it ends. OnClick on ButtonSave spends
 * MotoState.gold, sets the state back to GAME_PLAY, resets the bike, the police and the spawned
 * vehicles, and raises the next price.
 */
using UnityEngine;

public class SaveMe : MonoBehaviour {

	public int hesonhan = 2;
	public dfLabel costLabel;
	/// <summary>
	/// Seconds left to accept; Update divides it by 4 to get a fill from 1 down to 0.
	/// </summary>
	private float timeSave = 4f;
	private bool die;
	private int cost = 100;
	public GameObject parentt;
	public GameObject inGameGUI;
	public PoliceScrip policeScript;
	public CoinInfo coininfo;
	public dfSprite coinnnn;

	private bool isFirst = true;

	private void OnEnable(){
		inGameGUI.SetActive(false);
	}

	void Update () {
		if(GameOverScrip.state == GameOverScrip.GAME_OVER || GameOverScrip.state == GameOverScrip.GAME_CATCH){
			die = true;
		}

		if(die){
			if(timeSave > 0){
				timeSave -= Time.deltaTime;
			}
			else{
				timeSave = 0;
				parentt.SetActive(false);
			}
		}

		costLabel.Text = cost.ToString();
		foreach(Transform item in transform.parent){
			if(item.name == "Time"){
				// With 2 seconds left the fill is 2/4 = 0.5.
				item.GetComponent<dfSprite>().FillAmount = timeSave/4f;
			}
		}
	}

	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		if(control.name == "ButtonSave"){
			if(MotoState.gold >= cost){
				inGameGUI.SetActive(true);
				MotoState.gold -= cost;
				GameOverScrip.state = GameOverScrip.GAME_PLAY;
				((BikeControler)GameObject.Find("Motorcycle").GetComponent("BikeControler")).Reset();
				policeScript.Reset();
				coininfo.checkSave = false;
				die = false;
				timeSave = 4;
				// Starting from 100 with hesonhan 2, successive saves cost 100, 200, 400.
				cost *= hesonhan;

				foreach (GameObject enemey in FindObjectsOfType(typeof(GameObject)))
		 		{
		 			if(enemey.name == "Container(Clone)"){
			 			enemey.GetComponent<TankScrip>().Reset();
			 		}
			 		if(enemey.name == "Taxi(Clone)"){
			 			enemey.GetComponent<TaxiScrip>().Reset();
			 		}
			 		if(enemey.name == "Humer(Clone)"){
			 			enemey.GetComponent<TaxiScrip>().Reset();
			 		}
		 		}

				parentt.SetActive(false);
			}
			else{
				GameObject.Find("Thongbao").GetComponent<ThongbaoControl>().thongbao("You not enough gold");
			}
		}
	}
}
