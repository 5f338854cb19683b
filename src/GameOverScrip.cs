/*
 * Keeps the game state codes and current state and score as statics read by other scripts. When
 * enabled, it derives the score from the Score component's value and the coin and hit counts,
 * swaps the in-game GUI for the game-over GUI, and fills the labels. FormatString adds thousands
 * separators before returning the text through StringReverseXor.
 */
using UnityEngine;
using System.Text;

public class GameOverScrip : MonoBehaviour {
	
	public static int GAME_READY = 0;
	public static int GAME_PLAY = 1;
	public static int GAME_OVER = 2;
	public static int GAME_CATCH = 3;
	public static int GAME_GUIDe = 4;
	
	public static int state;
	public static int score;
	
	public GameObject inGameGUI;
	public GameObject gameOverGUI;
	
	public dfLabel newScore;
	public dfLabel newHScore;
	public dfLabel newDist;
	public dfLabel newCoin;
	public dfLabel newKill;
	
	public Score diemm;
	int somet;
	void OnEnable(){
		somet = diemm.score;
		CoinInfo coint = GameObject.Find("CoinInfo").GetComponent<CoinInfo>();
		// Example: 120 from Score, 3 coins, 2 hits gives (120 + 300 + 200) × 50 = 31000.
		score = (somet + (coint.coin * 100)  + (coint.hit * 100))* 50;

		inGameGUI.SetActive(false);
		gameOverGUI.SetActive(true);		
		newScore.Text = FormatString(score);
		newHScore.Text = FormatString(MotoState.highScore);
		newDist.Text = FormatString(somet) + "m";
		newCoin.Text = FormatString(((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).coin);
		newKill.Text = FormatString(((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).hit);
	}

	public string FormatString(int numb){
		StringBuilder sb = new StringBuilder ();   
		string separator = ",";

		string formatString = numb.ToString ();
		
		int charCounter = 0;
		// Walks digits right to left, adding a comma after every third unless it is the first
		// digit, so 31000 builds "000,13".
		for (int i = formatString.Length-1; i >= 0; i--) {
			charCounter++;
			if (charCounter % 3 == 0 && charCounter != formatString.Length) {
				sb.Append(formatString[i]);
				sb.Append(separator);
			} else {
				sb.Append(formatString[i]);
			}
		}     
			
		return StringReverseXor.ReverseXor(sb.ToString());
	}
	
}
