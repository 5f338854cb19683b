// Scene builder for the level Menu: MenuControl's buttons and panels under the DF-GUI root, the
// quit dialog that BackScrip opens on Escape, the click sound, the banner and the saved progress.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void Menu ()
		{
			GameObject root = Build.Obj ("UI Root");
			root.AddComponent<MenuControl> ();
			SoundClick sound = Build.Obj ("UI Camera").AddComponent<SoundClick> ();
			sound.gameObject.AddComponent<AudioSource> ().clip = Build.Clip ("music");
			sound.gameObject.audio.loop = true;
			sound.sound_click = Build.Clip ("click");
			Build.Obj ("Admob").AddComponent<AdmobControl> ();
			Build.Obj ("LoadInfo").AddComponent<LoadInfo> ();
			Build.Obj ("Bgmenu").AddComponent<BgmenuControl> ().icon_ten = Build.Tex ("icon_ten", 400, 120);
			Build.Obj ("NewBehaviourScript").AddComponent<NewBehaviourScript> ();
			Build.Obj ("MenuCt").AddComponent<MenuCt> ();

			// A GUITexture button at the bottom left, clear of the quit dialog's and FacebookGUI's
			// buttons: MainMenuBtns goes to the bike shop on release. The debug overlays: ButtonClick
			// prints its rect and dims it and two more under a tap, Resize (800x480 as ButtonClick)
			// logs the level count and index, FacebookGUI (480x800) has its own four buttons.
			GUITexture norm = MenuTexture ("MainMenuBtn", 20, 20);
			MainMenuBtns btn = norm.gameObject.AddComponent<MainMenuBtns> ();
			btn.levelToLoad = "ShowR";
			btn.normalTexture = (Texture2D)norm.texture;
			btn.rollOverTexture = Build.Tex ("MainMenuBtn_over", 120, 60);
			ButtonClick debug = Build.Obj ("ButtonClick").AddComponent<ButtonClick> ();
			debug.btnNorm = norm;
			debug.btnCheck = MenuTexture ("btnCheck", 20, 90);
			debug.btnTime = MenuTexture ("btnTime", 20, 250);
			debug.gameObject.AddComponent<Resize> ();
			Build.Obj ("FacebookGUI").AddComponent<FacebookGUI> ();

			dfSprite nen = Build.Sprite ("nen", root, "nen");
			string[] main = { "Bt_play", "Bt_Achievement", "Bt_moregame", "Bt_setting", "Bt_Signin", "Bt_info", "Ads", "Bt_facebook" };
			for (int i = 0; i < main.Length; i++)
				MenuButton (main [i], root, 140, 300 + 60 * i);
			GameObject.Find ("Bt_facebook").AddComponent<FacebookControl> ();

			// The panels wait off screen at the closed positions MenuControl puts them back to.
			GameObject setting = Panel ("Bg_setting", root, -501, 159);
			Build.Sprite ("bt_sound", setting, "nut-on").RelativePosition = new Vector3 (300, 80, 0);
			Build.Sprite ("bt_vibrate", setting, "nut-on").RelativePosition = new Vector3 (300, 140, 0);
			MenuButton ("Bt_Account", setting, 40, 220);
			MenuButton ("bt_oksetting", setting, 240, 220);
			GameObject info = Panel ("Bg_info", root, -501, 159);
			Slide (Build.Label ("Ten", info, "Moto Racing"), new Vector3 (-300, 20, 0), new Vector3 (100, 20, 0), 0.5f);
			Slide (Build.Label ("Thanhphan", info, "Credits"), new Vector3 (40, 500, 0), new Vector3 (40, 80, 0), 2f);
			MenuButton ("bt_close_info", info, 380, 0);
			GameObject account = Panel ("Bg_Account", root, -531, 147);
			Build.Label ("LoginAlert", account, "Sign in to save your scores");
			MenuButton ("bt_close_account", account, 380, 0);

			// The quit dialog: QuitView's frame and banner, and its two buttons hit-tested on
			// the 480x800 virtual screen, top down.
			BackScrip back = Build.Obj ("BackControl").AddComponent<BackScrip> ();
			GameObject quit = Build.Obj ("QuitMenu");
			QuitView view = quit.AddComponent<QuitView> ();
			view.khungPause = Build.Tex ("khungPause", 480, 510);
			view.myFont = new Font ("font");
			view.banner = new Texture2D[] { Build.Tex ("banner0", 420, 252) };
			QuitButton ("NOQUIT", "No", new Rect (60, 560, 160, 60), quit, back, sound, nen);
			QuitButton ("YESMENU", "Yes", new Rect (260, 560, 160, 60), quit, back, sound, nen);
			back.menu = quit;
			quit.SetActive (false);
		}

		// A GUITexture of 120x60 at screen pixels x, y (origin bottom left): scale 0, so its rect is the inset.
		static GUITexture MenuTexture (string name, float x, float y)
		{
			GameObject go = Build.Obj (name);
			go.transform.localScale = Vector3.zero;
			GUITexture t = go.AddComponent<GUITexture> ();
			t.texture = Build.Tex (name, 120, 60);
			t.pixelInset = new Rect (x, y, 120, 60);
			return t;
		}

		static void MenuButton (string name, GameObject parent, float x, float y)
		{
			Build.Control<dfButton> (name, parent, x, y).Text = name;
		}

		// A control at the start of the tween that MenuControl plays on it.
		static void Slide (dfControl control, Vector3 from, Vector3 to, float length)
		{
			control.RelativePosition = from;
			Build.Tween (control.gameObject, from, to, length);
		}

		static GameObject Panel (string name, GameObject parent, float x, float y)
		{
			dfSprite panel = Build.Sprite (name, parent, name);
			Slide (panel, new Vector3 (x, y, 0), new Vector3 (10, y, 0), 0.5f);
			return panel.gameObject;
		}

		static void QuitButton (string name, string text, Rect rect, GameObject parent, BackScrip back, SoundClick sound, dfSprite nen)
		{
			MyCustomButtonVer5 b = Build.CustomButton (name, name, text, rect, parent, sound);
			b.backscrip = back;
			b.nendfsprite = nen;
		}
	}
}
