/*
 * Handles clicks on the achievement screen. ButtonGo, ButtonBack and ButtonShop each copy seven
 * distance-achievement states from AchievementScrip into MotoState, save them with
 * LoadInfo.SaveInfo(3) and play the click sound. Each then hides the banner on "Admob" and fades
 * to another scene. ButtonGo and ButtonBack choose their destination from
 * MotoState.check_achievement_view. Go sends 1 to ShowR, 2 to Shop and 3 to gameplay. Back sends 1
 * to Menu, 2 to ShowR and 3 to Shop. Routes through "Loading" set MotoState.NameScreen first.
 */
using UnityEngine;

public class ArchievementControl : MonoBehaviour {

	//Ham xu ly su kien onClick
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent) { 			
			if(control.name == "ButtonGo")
			{
				//Luu lai thanh tich
				for (int i=0;i<7;i++){
					// Exactly seven entries are copied, so both stateDistance arrays must hold at
					// least seven.
					MotoState.stateDistance[i] = AchievementScrip.stateDistance[i];
				}
				LoadInfo.SaveInfo(3);				
				GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
				// For any view value other than 1, 2 or 3, the save and click sound still happen,
				// but the scene does not change.
				if (MotoState.check_achievement_view == 1) {					
					MotoState.NameScreen = "ShowR";					
					AutoFade.LoadLevel ("Loading",0.5f,0.5f, Color.black);					
					GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
				}				
				if (MotoState.check_achievement_view == 2) {				
					GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
					AutoFade.LoadLevel ("Shop",0.5f,0.5f, Color.black);
				}
				
				if (MotoState.check_achievement_view == 3) {					
					GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
					MotoState.NameScreen = "gameplay";					
					AutoFade.LoadLevel ("Loading",0.5f,0.5f, Color.black);
				}
			}
		
			//Nut back
			if(control.name == "ButtonBack")
			{
				//Luu lai thanh tich
				for (int i=0;i<7;i++){
					MotoState.stateDistance[i] = AchievementScrip.stateDistance[i];
				}
				LoadInfo.SaveInfo(3);
				//Am thanh
				GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
				//Vao thanh tich Ranking
				if (MotoState.check_achievement_view == 2) {					
					MotoState.NameScreen = "ShowR";					
					AutoFade.LoadLevel ("Loading",0.5f,0.5f, Color.black);					
					GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
				}
				//Vao thanh tich Menu
				if (MotoState.check_achievement_view == 1) {					
					AutoFade.LoadLevel ("Menu",0.5f,0.5f, Color.black);					
					GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
				}
				//Vao thanh tich Gameplay
				if (MotoState.check_achievement_view == 3) {
					AutoFade.LoadLevel ("Shop",0.5f,0.5f, Color.black);					
					GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
				}
				
			}
			

			
			// The destination is always ShowR, whatever check_achievement_view holds.
			if(control.name == "ButtonShop")
			{
				//Luu lai thanh tich
				for (int i=0;i<7;i++){
					MotoState.stateDistance[i] = AchievementScrip.stateDistance[i];
				}
				LoadInfo.SaveInfo(3);				
				//Am thanh
				GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();					
				AutoFade.LoadLevel ("ShowR",0.5f,0.5f, Color.black);					
				GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
			}
	}
}
