/*
 * Draws one immediate-mode GUI button and acts on touches over it. OnGUI scales a 480x800 layout
 * to the screen and draws either textView or imageButton in rect, using a style built in Start.
 * Update hit-tests the first touch in its Began phase against rect through OverlapTester, then
 * switches on nameButton to quit, pause, resume, load scenes, show the leaderboard or toggle
 * settings. For the MUSIC and SOUND buttons, use tracks the on state, and the two textures are
 * swapped so that normalTexture always shows the current state.
 */
using UnityEngine;

public class MyCustomButtonVer5 : MonoBehaviour {
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	public string nameButton;
	public string textView;
	private Texture2D texture;
	private GUIStyle guiStyle;
	public Font font;
	public Color32 color;
	public int fontSize = 18;
	public Rect rect;
	/// <summary>
	/// Holds padding, not a rectangle: x is left, y is right, width is top and height is bottom.
	/// </summary>
	public Rect padding;
	public bool useImage;
	public Texture2D imageButton;
	/// <summary>
	/// Temporary slot for swapping the two textures.
	/// </summary>
	Texture2D trunggian;
	bool use = true;
	public dfSprite nendfsprite;
	public BackScrip backscrip;
	public SoundClick soundclick;
	public PauseScrip pausescrip;
	void OnGUI()
	{
		GUI.depth = 1;
		// Everything is laid out in 480x800 design units; on a 960x1600 screen a rect at x=100
		// draws at x=200.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width / (float)480, Screen.height / (float)800, 1));
		if (!useImage) {
			GUI.Label (new Rect (rect.x, rect.y, rect.width, rect.height), textView, guiStyle);
		} else {
			GUI.Label (new Rect (rect.x, rect.y, rect.width, rect.height), imageButton, guiStyle);
			
		}
	}
	
	// Use this for initialization
	void Start () {
		// Object names, not nameButton, pick the stored flag here, so a toggle needs both the
		// matching object name and the MUSIC or SOUND nameButton to start in the right state.
		if (gameObject.name == "MusicButton") {
			use = MotoState.check_sound;
		}
		if (gameObject.name == "SoundButton") {
			use = MotoState.check_vibrate;
		}
		// When the setting is off, swap so normalTexture shows the off look; MUSIC and SOUND keep
		// that pairing by swapping again on every toggle.
		if(!use){
			trunggian = normalTexture;
			normalTexture = rollOverTexture;
			rollOverTexture = trunggian;
		}
		texture = normalTexture;
		guiStyle = new GUIStyle ();
		if (!useImage) {
			guiStyle.font = font;
			guiStyle.fontSize = fontSize;
			guiStyle.normal.textColor = color;
		}
		guiStyle.normal.background = texture;
		guiStyle.padding.left = (int)padding.x;
		guiStyle.padding.right = (int)padding.y;
		guiStyle.padding.top = (int)padding.width;
		guiStyle.padding.bottom = (int)padding.height;
	}

	void Update()
	{
		// Runs on every frame that has any touch down, and only the first touch is hit-tested, in
		// the frame it touches down, so a finger held on a button acts once.
		if (Input.touchCount > 0) {
			texture = normalTexture;
			guiStyle.padding.top = (int)padding.width;
			guiStyle.normal.background = texture;
			if (Input.GetTouch (0).phase == TouchPhase.Began && OverlapTester.pointInRectangle (rect, Input.GetTouch (0).position, 800)) {
				switch (nameButton) {
				case "NOQUIT":
					backscrip.hideQuitMenu ();
					soundclick.play_click ();
					break;
				case "YESMENU":
					Application.Quit(); 
					break;
				case "RESUME":
					soundclick.play_click ();
				
					// The pause script's state is set to 0 here, to 2 by MENU and to 1 by NO.
					BikeControler.check_ad_banner = false;
					Time.timeScale = 1;
					pausescrip.state = 0;
					break;
				case "MENU":
					soundclick.play_click ();
					pausescrip.state = 2;
					break;
				case "NO":
					soundclick.play_click ();
					pausescrip.state = 1;
					break;
				case "YES":
	    		 soundclick.play_click ();
					
					// Time.timeScale is global and carries across scene loads, so it is reset
					// before leaving.
					Time.timeScale = 1;
					
					AutoFade.LoadLevel ("Menu", 0.5f, 0.5f, Color.black);
					LoadInfo.SaveInfo (4);
					break;
				case "RESTART1":
					soundclick.play_click ();
					Time.timeScale = 1;
					AutoFade.LoadLevel ("gameplay",0.5f,0.5f,Color.black);
					LoadInfo.SaveInfo (4);
					break;
				case "MAINMENU":
					soundclick.play_click ();
					AutoFade.LoadLevel ("Menu",0.5f,0.5f,Color.black);
					break;
				case "CUP":
					// When not signed in, authenticate first and report the score and open the
					// leaderboard only on success; a failed sign-in does nothing. The result of
					// the score report is ignored.
					if (!Social.localUser.authenticated) {
							Social.localUser.Authenticate (success => {
									if (success) {
											Social.ReportScore (MotoState.highScore, "LEADERBOARD_ID", success1 => {});
											Social.ShowLeaderboardUI ();
									}
							});
					} else {
							Social.ReportScore (MotoState.highScore, "LEADERBOARD_ID", success1 => {});
							Social.ShowLeaderboardUI ();
					}
					break;
					
				case "SHOP":
					
					soundclick.play_click ();
					
					AutoFade.LoadLevel ("ShowR",0.5f,0.5f,Color.black);
					LoadInfo.SaveInfo (4);
					break;
				case "MENUPLAY":
					
					soundclick.play_click ();
					
					AutoFade.LoadLevel ("ShowR",0.5f,0.5f,Color.black);
					break;
				case "AGAIN":
					soundclick.play_click ();
					// AGAIN goes through the Loading scene with NameScreen set to ShowR, the same
					// route as the menu's play button, while SHOP and MENUPLAY load ShowR
					// directly.
					MotoState.NameScreen = "ShowR";
					AutoFade.LoadLevel ("Loading",0.5f,0.5f,Color.black);
					LoadInfo.SaveInfo (4);					
					
  	 				break;
				case "MUSIC":
					soundclick.play_click ();
					// Both branches flip use and the flag and swap the textures; only turning
					// music on also starts the background music.
					if(use){
						use = false;
						MotoState.check_sound = false;
						trunggian = normalTexture;
						normalTexture = rollOverTexture;
						rollOverTexture = trunggian;
					}else{
						use = true;
						MotoState.check_sound = true;
						trunggian = normalTexture;
						normalTexture = rollOverTexture;
						rollOverTexture = trunggian;
						if(MotoState.check_sound){
							soundclick.play_nen();				
						}
					}					
					LoadInfo.SaveInfo (5);
					break;

				case "SOUND":
					soundclick.play_click ();
					// SOUND drives the vibrate flag, matching the SoundButton mapping in Start.
					if(use){
						use = false;
						MotoState.check_vibrate = false;
						trunggian = normalTexture;
						normalTexture = rollOverTexture;
						rollOverTexture = trunggian;
					}else{
						use = true;
						MotoState.check_vibrate = true;
						trunggian = normalTexture;
						normalTexture = rollOverTexture;
						rollOverTexture = trunggian;
					}
					LoadInfo.SaveInfo(5);
					break;

				case "FB":
					soundclick.play_click ();
					break;
				default:
					break;
				}
			}
			// Reapplied after the switch so that a texture swap made by MUSIC or SOUND shows in
			// this frame's GUI.
			texture = normalTexture;
			guiStyle.padding.top = (int)padding.width;
			guiStyle.normal.background = texture;

		}
	}
}
