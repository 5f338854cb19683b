/*
 * Counts coins and kills for the run and draws their HUD over a 480×800 layout. AddCoin credits
 * MotoState.gold and MotoState.coin at once. The on-screen coin field rises only when a flying
 * CoinObject reaches state 2 and is removed, and that field feeds the "coinlabel" dfLabel. On game
 * over or a catch, saveme is activated once, guarded by checkSave.
 */
using UnityEngine;
using System.Collections.Generic;

public class CoinInfo : MonoBehaviour {
	public Font font;
	GUIStyle guiStyle;
	public int coin = 0;
	public Texture2D kill;
	float scale;
	public int hit = 0;
	float countTime = 0.0f;
	public Texture2D coinFly;
	List<CoinObject> listCoin = new List<CoinObject>();
	dfLabel lbCoin;
	public GameObject saveme;
	public bool checkSave;
	void OnGUI()
	{		
		// Nothing is drawn while time is paused.
		if (Time.timeScale == 0f)
			return;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width /480f, Screen.height / 800f, 1));	
		// The kill badge is centered at (160, 250) and sized by scale, so at scale 0 it has no
		// size.
		GUI.DrawTexture (new Rect (160 - kill.width / 2 * scale, 250 - kill.height / 2 * scale, kill.width * scale, kill.height * scale),  kill);	
		guiStyle.normal.textColor = Color.red;
		guiStyle.normal.background = null; 		
		guiStyle.fontSize = (int)(55 * scale);
		// When scale is below 1/55, (int)(55 * scale) is 0, and that font size means the default
		// size. The label is skipped then, so it appears only as the badge grows.
		if (guiStyle.fontSize != 0)
		GUI.Label(new Rect(295-25*scale, 245-15*scale, 50*scale, 30*scale), ""+hit, guiStyle);
		
		for (int i=0;i<listCoin.Count;i++){						
			GUI.DrawTexture (new Rect (listCoin[i].x - coinFly.width/2*listCoin[i].scale, listCoin[i].y - coinFly.height /2*listCoin[i].scale, coinFly.width * listCoin[i].scale, coinFly.height * listCoin[i].scale), coinFly);	
		}
	}
	
	// Use this for initialization
	void Start () {		
		lbCoin = GameObject.Find("coinlabel").GetComponent<dfLabel>();
		guiStyle = new GUIStyle();
		guiStyle.font = font;
		guiStyle.alignment = TextAnchor.MiddleCenter;		
	}
	
	// Update is called once per frame
	void Update () {		
		if (GameOverScrip.state == GameOverScrip.GAME_OVER || GameOverScrip.state == GameOverScrip.GAME_CATCH) {
			if (!checkSave) {
				checkSave = true;
				saveme.SetActive(true);
			}
		}
		lbCoin.Text = coin.ToString();					
		// A kill grows the badge and count in over 0.2 s; they go again 1.5 s after it.
		countTime += Time.deltaTime;
		if (hit > 0 && countTime < 1.5f)
			scale = Mathf.Min (scale + Time.deltaTime * 5, 1);
		else
			scale = 0;
		for (int i=0;i<listCoin.Count;i++){
			listCoin[i].Update(Time.deltaTime);
			if (listCoin[i].GetState()==2){
				listCoin.Remove(listCoin[i]);
				coin ++;
			}			
		}
		
	}
	
	/// <summary>
	/// A coin is credited to MotoState now, while the HUD count waits for its flight to finish.
	/// </summary>
	public void AddCoin(float xx){		
		CoinObject item = new CoinObject(xx);
		listCoin.Add(item);
		MotoState.gold +=10;
		MotoState.coin +=1;
	}
	
	/// <summary>
	/// Resetting countTime and scale makes the badge grow in again from nothing on each kill.
	/// </summary>
	public void AddHit() {
		hit++;
		MotoState.kill++;
		countTime = 0;
		scale = 0;
	}
}
