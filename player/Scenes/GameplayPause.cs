// Scene builder for the level gameplay, its pause and end of run part: the DF-GUI pause and
// confirm-quit panels and the game over buttons (VanInGameButtonClick), PauseScrip's views of
// immediate-mode buttons (MyCustomButtonVer5) and the Save Me notice (ThongbaoControl).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static partial void GameplayPause ()
		{
			SoundClick sound = rideCamera.GetComponent<SoundClick> ();
			PauseScrip pause = ridePauseScrip;

			// The DF-GUI pause (EventGUI's ButtonPause opens it) and its confirm-quit panel.
			GameObject confirm = Build.Control<dfPanel> ("ConfirmQuit", rideGUI).gameObject;
			foreach (string name in new string[] { "Button Resume", "Button Retry", "Button Sound", "Button Vibrate", "Button Quit" })
				PauseClick (name, ridePause, confirm, sound);
			PauseClick ("NoQuit", confirm, confirm, sound);
			PauseClick ("YesQuit", confirm, confirm, sound);
			confirm.SetActive (false);

			// The run's end buttons on the game over panel.
			foreach (string name in new string[] { "Button Run Again", "Button Menu", "Button Shopp", "Button Rankk", "Button Facebookk" })
				PauseClick (name, rideGameOver, confirm, sound);

			// PauseScrip's views: pause (Escape), confirm, and the end view on the game over panel,
			// apart from each other on the screen. MusicButton and SoundButton start from the sound
			// and vibrate flags.
			GameObject view = pause.pauseView, menu = pause.menuView;
			PauseButton ("RESUME", "RESUME", "Resume", new Rect (140, 200, 200, 60), view, sound);
			PauseButton ("MENU", "MENU", "Menu", new Rect (140, 280, 200, 60), view, sound);
			PauseButton ("MusicButton", "MUSIC", "Music", new Rect (80, 380, 100, 60), view, sound);
			PauseButton ("SoundButton", "SOUND", "Vibrate", new Rect (190, 380, 100, 60), view, sound);
			PauseButton ("CUP", "CUP", "Rank", new Rect (300, 380, 100, 60), view, sound);
			PauseButton ("NO", "NO", "No", new Rect (60, 500, 160, 60), menu, sound);
			PauseButton ("YES", "YES", "Yes", new Rect (260, 500, 160, 60), menu, sound);
			GameObject end = Build.Obj ("EndView", rideGameOver);
			PauseButton ("AGAIN", "AGAIN", "Again", new Rect (40, 600, 120, 50), end, sound);
			PauseButton ("MENUPLAY", "MENUPLAY", "Bikes", new Rect (180, 600, 120, 50), end, sound);
			PauseButton ("SHOP", "SHOP", "Shop", new Rect (320, 600, 120, 50), end, sound);
			PauseButton ("RESTART1", "RESTART1", "Restart", new Rect (40, 670, 120, 50), end, sound);
			PauseButton ("MAINMENU", "MAINMENU", "Main menu", new Rect (180, 670, 120, 50), end, sound);
			PauseButton ("FB", "FB", "Facebook", new Rect (320, 670, 120, 50), end, sound);

			// Save Me's "not enough gold" notice. Thongbao, the achievement popup, finds its label
			// "Thongbao" in InGameGUI at start, while this one is hidden with the panel; SaveMe finds
			// this one once the panel is up and InGameGUI hidden.
			dfSprite notice = Build.Sprite ("Thongbao", rideSaveMe.parentt, "thongbao");
			notice.RelativePosition = new Vector3 (-1000f, 0f, 0f);
			notice.gameObject.AddComponent<ThongbaoControl> ();
			Build.Tween (notice.gameObject, new Vector3 (-1000f, 350f, 0f), new Vector3 (40f, 350f, 0f));
			Build.Label ("TextThongbao", notice.gameObject);
		}

		// A DF-GUI button with its own VanInGameButtonClick, which recolours the button it is on.
		static void PauseClick (string name, GameObject parent, GameObject confirm, SoundClick sound)
		{
			dfButton button = Build.Control<dfButton> (name, parent);
			button.Text = name;
			button.HoverBackgroundColor = new Color32 (255, 200, 0, 255);
			VanInGameButtonClick click = button.gameObject.AddComponent<VanInGameButtonClick> ();
			click.soundclick = sound;
			click.pausescript = ridePauseScrip;
			click.pausePanel = ridePause;
			click.confirmQuitPanel = confirm;
			click.ingameGUI = rideInGame;
		}

		// A button of PauseScrip's views.
		static void PauseButton (string name, string action, string text, Rect rect, GameObject parent, SoundClick sound)
		{
			Build.CustomButton (name, action, text, rect, parent, sound).pausescrip = ridePauseScrip;
		}
	}
}
