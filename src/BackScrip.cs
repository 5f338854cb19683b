/*
 * Handles the Escape key (the back button on Android), choosing behaviour by the loaded scene's
 * name. Start caches what each scene's branch needs: the "nen" backdrop and "ItemIAB" panel for
 * Menu, Shop, Achievement and ShowR, plus the quit view and side panels in Menu, the shop close
 * button in Shop, Camera2 in ShowR and the pause control in gameplay. Update either closes the
 * topmost overlay, tracked by the state field or by flags in MenuControl, ButtonShowShop and
 * ShopShowItem, or saves through LoadInfo.SaveInfo and fades to another scene.
 */
using UnityEngine;  

public class BackScrip : MonoBehaviour {
	public GameObject menu;
	public GameObject show;
	/// <summary>
	/// 0 when no overlay is open; the Menu branch sets it to 1 when it opens the quit menu, and a
	/// nonzero value makes the ShowR and Achievement branches close an overlay instead of leaving
	/// the scene.
	/// </summary>
	public int state;
	
	private GameObject nenFind;
	private GameObject itemIABFind;
	private QuitView quitViewFind;
	private dfSprite nenFindDfSprite;
	private dfSprite bgSettingFind;
	private dfSprite bgInfoFind;
	private dfPanel itemIabPanelFind;
	private ButtonShowShop buttonShowShopFind;
	private Camera camera2;
	private PauseScrip pauseScriptFind;
	
	void Start () {
		if (Application.loadedLevelName=="Menu"||Application.loadedLevelName=="Shop"||Application.loadedLevelName=="Achievement"
		    ||Application.loadedLevelName=="ShowR") {
			
			if (GameObject.Find ("nen")) {
				nenFind = GameObject.Find ("nen");
				nenFindDfSprite = nenFind.GetComponent<dfSprite> ();
			}
			if (GameObject.Find ("ItemIAB")) {
				itemIABFind = GameObject.Find ("ItemIAB");
				itemIabPanelFind = itemIABFind.GetComponent<dfPanel> ();
			}
			
			// The backdrop and the top-up panel start hidden in Achievement and ShowR. The
			// references found above are kept for hiding them again later.
			if (Application.loadedLevelName=="Achievement"||Application.loadedLevelName=="ShowR") {
				if (GameObject.Find ("nen")) {
					nenFind.SetActive (false);
				}
				if (itemIABFind) {
					itemIABFind.SetActive (false);
				}
			}
		}//Menu, Shop, Achievement, ShowR
		
		if (Application.loadedLevelName=="Menu") {
			quitViewFind = menu.GetComponent<QuitView> ();
			bgSettingFind = GameObject.Find ("Bg_setting").GetComponent<dfSprite> ();
			bgInfoFind = GameObject.Find ("Bg_info").GetComponent<dfSprite> ();
		}//Menu
		
		if (Application.loadedLevelName=="Shop") {
			buttonShowShopFind = GameObject.Find ("Close").GetComponent<ButtonShowShop> ();
			buttonShowShopFind.transform.parent.gameObject.SetActive (false);
		}// Shop
		
		if (Application.loadedLevelName=="ShowR") {
			camera2 = GameObject.Find ("Camera2").GetComponent<Camera> ();
			
		}// ShowR
		
		if (Application.loadedLevelName=="gameplay") {
			pauseScriptFind = GameObject.Find ("PauseControl").GetComponent<PauseScrip> ();
			
		}//gameplay
	}
	
	public void CloseMenu() {
		state = 0;
		menu.SetActive (false);
	}
	/// <summary>
	/// Unlike CloseMenu, this also drops the backdrop back to ZOrder 0.
	/// </summary>
	public void hideQuitMenu(){
		
		state = 0;
		nenFindDfSprite.ZOrder = 0;
		menu.SetActive (false);
	}
	
	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) {
			//nhan back khi chua choi
			if (Application.loadedLevelName=="Menu") {
				// check_view 0 means no side panel is open: the first Escape opens the quit menu
				// with the backdrop raised to ZOrder 7, and a second one calls
				// QuitView.RandomState and closes it.
				if(MenuControl.check_view==0){
					if(state==0){
						state = 1;
						
						menu.SetActive (true);
						nenFindDfSprite.ZOrder = 7;
					}
					else{
						quitViewFind.RandomState();
						nenFindDfSprite.ZOrder = 0;
						CloseMenu();
					}
					
				}
				// 1 and 2 mean the settings or info panel is shown; Escape resets the flag and
				// moves that panel back to (-572, 109).
				if (MenuControl.check_view == 1) {
					MenuControl.check_view=0;
					nenFindDfSprite.ZOrder = 0;
					bgSettingFind.RelativePosition = new Vector3(-572,109,0);
					
				}
				if(MenuControl.check_view==2){
					MenuControl.check_view=0;
					nenFindDfSprite.ZOrder =0;
					bgInfoFind.RelativePosition = new Vector3 (-572, 109, 0);
					
				}
				
			}//Menu
			
			if (Application.loadedLevelName=="Shop") {
				// itemIAB 1 or 2 means the top-up panel is open: Escape lowers it and the backdrop
				// and sets ShopShowItem.hien; for 2 it also calls Close on the shop button unless
				// state is 1.
				if (ButtonShowShop.itemIAB == 1) {
					ShopShowItem.hien = true;
					nenFindDfSprite.ZOrder = 0;
					itemIabPanelFind.ZOrder = 0;
					ButtonShowShop.itemIAB = 0;
				}//if
				else if (ButtonShowShop.itemIAB == 2) {
					ShopShowItem.hien = true;
					nenFindDfSprite.ZOrder = 0;
					itemIabPanelFind.ZOrder = 0;
					if(state!=1)
						buttonShowShopFind.Close ();
					state = 0;
					ButtonShowShop.itemIAB = 0;
				}//else if
				else if (ButtonShowShop.itemIAB == 0) {
					// With no top-up panel open, Escape calls Close while ShopShowItem.hien is
					// false; once hien is true, it saves with code 2 and goes through the Loading
					// scene with NameScreen set to ShowR.
					if(!ShopShowItem.hien)
						buttonShowShopFind.Close ();
					else {
						MotoState.NameScreen = "ShowR";
						AutoFade.LoadLevel("Loading", 0.5f, 0.5f, Color.black);
						LoadInfo.SaveInfo ( 2 );
					}
				}//else if
			}//Shop
			
			
			
			if (Application.loadedLevelName=="ShowR") {
				// With state 0, Escape saves with code 1, hides the banner and returns to Menu;
				// otherwise it closes the overlay by showing show, hiding the backdrop and top-up
				// panel, and setting Camera2's depth to 1.
				if(state==0){
					LoadInfo.SaveInfo ( 1 );
					GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
					AutoFade.LoadLevel("Menu", 0.5f, 0.5f, Color.black);
				}//if
				else {
					state =0;
					show.SetActive(true);
					nenFind.SetActive(false);
					itemIABFind.SetActive(false);
					camera2.depth = 1;
				}//else
			}//showR
			if (Application.loadedLevelName=="Achievement") {
				// Done on every Escape here, so the rows' claimed tiers are back in MotoState
				// before SaveInfo(3) is called.
				for(int i=0;i<7;i++){
					MotoState.stateDistance[i]=AchievementScrip.stateDistance[i];
				}
				if (state == 0) {
					LoadInfo.SaveInfo ( 3 );
					// check_achievement_view picks the return scene: 2 goes to ShowR through
					// Loading, 3 to Shop, and 1 or any other value to Menu.
					if(MotoState.check_achievement_view==2){
						MotoState.NameScreen = "ShowR";
						GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
						AutoFade.LoadLevel("Loading", 0.5f, 0.5f, Color.black);
					}
					else if(MotoState.check_achievement_view==1){
						GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
						AutoFade.LoadLevel("Menu", 0.5f, 0.5f, Color.black);
					}
					else if(MotoState.check_achievement_view==3){
						GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
						AutoFade.LoadLevel("Shop", 0.5f, 0.5f, Color.black);
					}
					else{
						GameObject.Find("Admob").GetComponent<AdmobControl>().hideBaner();
						AutoFade.LoadLevel("Menu", 0.5f, 0.5f, Color.black);
					}
				}//if
				else {
					state = 0;
					nenFind.SetActive (false);
					itemIABFind.SetActive (false);
				}//else
				
			}//Achievement
			if (Application.loadedLevelName == "gameplay") {
				// Pause toggles only during normal play outside the first run: a running game sets
				// Time.timeScale to 0 and swaps show for the pause menu, and a paused one restores
				// both.
				if((Time.timeScale!=0)&&(GameOverScrip.state==GameOverScrip.GAME_PLAY)&&!MotoState.checkFirstPlay){
					pauseScriptFind.state = 1;
					show.SetActive (false);
					menu.SetActive (true);
					Time.timeScale = 0;
				}//if
				else if((Time.timeScale==0)&&(GameOverScrip.state==GameOverScrip.GAME_PLAY)&&!MotoState.checkFirstPlay){
					pauseScriptFind.state = 0;
					menu.SetActive (false);
					show.SetActive (true);
					Time.timeScale = 1;
				}
			}//gameplay
			
		}//if
	}
}
