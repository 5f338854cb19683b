/*
 * Drives the Menu scene through Game. Each test starts it on a new data folder, and Game.Start
 * first puts every mutable static field back to its launch value. The test then issues wait,
 * click, key and touch commands and checks the log, the Look text, control positions and static
 * state. Restarting with Game.Data keeps the same folder, so saved values survive while statics
 * are reset, which is how the tests prove that settings and progress persist.
 */
using UnityEngine;
using Xunit;

[Collection ("game")]
public class MenuTests
{
	/// <summary>
	/// Formats a control's RelativePosition and ZOrder as "x,y z=n", so a panel at (10,159) on
	/// order 0 reads "10,159 z=0". If no control has that name, Game.Find returns null and this
	/// line throws.
	/// </summary>
	static string At (string name)
	{
		dfControl c = Game.Find<dfControl> (name);
		return c.RelativePosition.x + "," + c.RelativePosition.y + " z=" + c.ZOrder;
	}

	/// <summary>
	/// Uses StartsWith rather than Contains, so only lines logged as errors fail the test, not
	/// lines that merely mention the word.
	/// </summary>
	static void NoError () { Assert.DoesNotContain (Game.Log, l => l.StartsWith ("Error:")); }

	[Fact]
	public void SavedProgressComesBackAfterARestart ()
	{
		Game.Start ("Menu");
		Game.Run ("wait 0.1");
		// The statics are set after the first frames have already loaded from the empty folder, so
		// that start-up load cannot overwrite them before SaveInfo writes them.
		MotoState.state_moto = 3;
		MotoState.buyMoto [2] = true;
		MotoState.state_coldWeapon = 2;
		MotoState.state_hotWeapon = 4;
		MotoState.soluongkhien = 5;
		MotoState.itemNitro = MotoState.itemBlood = true;
		MotoState.buyColdWeapon [1] = MotoState.buyHotWeapon [3] = true;
		MotoState.stateDistance [6] = 2;
		MotoState.distance = 1234.5f;
		MotoState.kill = 7;
		MotoState.nitro = 3;
		MotoState.coin = 90;
		MotoState.highScore = 4321;
		MotoState.check_ads = false;
		foreach (int group in new int[] { 1, 2, 3, 4, 7 })
			LoadInfo.SaveInfo (group);
		// gold is saved twice, 777 with group 6 and 888 with group 8, and the check after the
		// restart expects 888.
		MotoState.gold = 777;
		MotoState.dola = 9;
		LoadInfo.SaveInfo (6);
		MotoState.gold = 888;
		LoadInfo.SaveInfo (8);
		// Keys the first run and the achievement popups save outside SaveInfo.
		Game.Save (Game.Data, "checkfirst", false);
		Game.Save (Game.Data, "ttkhoangc", 2);
		Game.Save (Game.Data, "achistateKill", 1);
		Game.Save (Game.Data, "achistateNitro", 3);
		Game.Save (Game.Data, "achistateCoin", 4);

		Game.Start ("Menu", Game.Data);
		// No frame has run yet, so gold still holds 200 from the reset; the saved values appear
		// only after the wait.
		Assert.Equal (200, MotoState.gold);
		Game.Run ("wait 0.1");
		Assert.Equal (new object[] { 3, true, 2, 4, 5, true, true, true, true, 2, 1234.5f, 7, 3, 90, 4321, false, 888, 9, 1 },
			new object[] { MotoState.state_moto, MotoState.buyMoto [2], MotoState.state_coldWeapon, MotoState.state_hotWeapon,
				MotoState.soluongkhien, MotoState.itemNitro, MotoState.itemBlood, MotoState.buyColdWeapon [1], MotoState.buyHotWeapon [3],
				MotoState.stateDistance [6], MotoState.distance, MotoState.kill, MotoState.nitro, MotoState.coin, MotoState.highScore,
				MotoState.check_ads, MotoState.gold, MotoState.dola, PlayerPrefs.GetInt ("rate5") });
		// These come from the keys written directly above: checkfirst false, then ttkhoangc 2,
		// achistateKill 1, achistateNitro 3 and achistateCoin 4.
		Assert.Equal (new object[] { false, 2, 1, 3, 4 },
			new object[] { MotoState.checkFirstPlay, Thongbao.stateDistance, Thongbao.stateKill, Thongbao.stateNitro, Thongbao.stateCoin });
		NoError ();
	}

	[Fact]
	public void PlayGoesThroughLoadingWithATipToTheBikeShop ()
	{
		Game.Start ("Menu");
		// The banner must be hidden by the click itself; two 0.02 s waits then step from the tip
		// screen to ShowR.
		Game.Run ("wait 0.1", "click Bt_play");
		Assert.True (Game.Logged ("Ad: banner hidden"));
		Game.Run ("wait 0.02");
		string look = Game.Look ();
		Assert.StartsWith ("Level: Loading", look);
		Assert.Contains ("Tip [dfLabel] text=\"Tip: ", look);
		NoError ();
		Game.Run ("wait 0.02");
		Assert.True (Game.Logged ("Level loaded: ShowR"));
	}

	[Fact]
	public void SoundAndVibrateToggleAndStaySaved ()
	{
		Game.Start ("Menu");
		Game.Run ("wait 0.1");
		AudioSource music = Game.Find<AudioSource> ("UI Camera");
		Assert.True (music.isPlaying);
		Game.Run ("click bt_sound", "click bt_vibrate");
		Assert.False (music.isPlaying);
		Assert.Contains ("bt_sound [dfSprite] sprite=nut-off", Game.Look ());
		Assert.Contains ("bt_vibrate [dfSprite] sprite=nut-off", Game.Look ());
		// Turning vibrate off logs nothing, and switching it back on logs exactly one Vibrate
		// line.
		Assert.Equal (0, Game.Count ("Vibrate"));
		Game.Run ("click bt_vibrate");
		Assert.Equal (1, Game.Count ("Vibrate"));
		Assert.Contains ("bt_vibrate [dfSprite] sprite=nut-on", Game.Look ());

		// On the same folder both toggles come back as they were left, and the music stays silent
		// until sound is clicked on again.
		Game.Start ("Menu", Game.Data);
		Game.Run ("wait 0.1");
		music = Game.Find<AudioSource> ("UI Camera");
		Assert.False (music.isPlaying);
		Assert.Contains ("bt_sound [dfSprite] sprite=nut-off", Game.Look ());
		Assert.Contains ("bt_vibrate [dfSprite] sprite=nut-on", Game.Look ());
		Game.Run ("click bt_sound");
		Assert.True (music.isPlaying);
		Assert.Contains ("bt_sound [dfSprite] sprite=nut-on", Game.Look ());
		NoError ();
	}

	[Fact]
	public void SettingsInfoAndAccountPanelsOpenAndClose ()
	{
		Game.Start ("Menu");
		Game.Run ("wait 0.1", "click Bt_setting", "wait 1");
		Assert.Equal ("10,159 z=0", At ("Bg_setting"));
		Assert.Equal ("0,0 z=1", At ("nen"));
		Game.Run ("click bt_oksetting");
		// Closing by button and closing by escape leave the panel at different off-screen spots,
		// -501,159 and -572,109; either way nen's ZOrder drops back from 1 to 0.
		Assert.Equal ("-501,159 z=0", At ("Bg_setting"));
		Assert.Equal ("0,0 z=0", At ("nen"));
		Game.Run ("click Bt_setting", "wait 1", "key escape");
		Assert.Equal ("-572,109 z=0", At ("Bg_setting"));
		Assert.Equal ("0,0 z=0", At ("nen"));

		Game.Run ("click Bt_info", "wait 2");
		Assert.Equal ("10,159 z=0", At ("Bg_info"));
		Assert.Equal ("40,80 z=0", At ("Thanhphan"));
		Assert.Equal ("100,20 z=0", At ("Ten"));
		Game.Run ("key escape");
		Assert.Equal ("-572,109 z=0", At ("Bg_info"));
		Game.Run ("click Bt_info", "wait 1", "click bt_close_info");
		Assert.Equal ("-501,159 z=0", At ("Bg_info"));

		Game.Run ("click Bt_Account", "wait 1");
		Assert.Equal ("10,147 z=0", At ("Bg_Account"));
		Assert.Equal ("0,0 z=1", At ("nen"));
		Game.Run ("click bt_close_account");
		Assert.Equal ("-531,147 z=0", At ("Bg_Account"));
		Assert.Equal ("0,0 z=0", At ("nen"));
		Assert.Equal (0, MenuControl.check_view);
		NoError ();
	}

	[Fact]
	public void MoreGamesAndTheQuitDialog ()
	{
		Game.Start ("Menu");
		Game.Run ("wait 0.1", "click Bt_moregame");
		Assert.True (Game.Logged ("OpenURL: https://store.example/"));
		Game.Run ("key escape", "wait 0.02");
		Assert.Contains ("gui texture banner0 at (30,244)", Game.Look ());
		Assert.Contains ("gui label \"Quit Game?\"", Game.Look ());
		Assert.Equal ("0,0 z=7", At ("nen"));
		// NOQUIT sits at 60..220 x 560..620 from the top: y 210 from the bottom.
		Game.Run ("touch 140 210", "wait 0.02");
		Assert.DoesNotContain ("Quit Game?", Game.Look ());
		Assert.Equal ("0,0 z=0", At ("nen"));
		// The first escape opens the dialog and the second dismisses it, so no quit is requested.
		// The touch at x 340 below is the dialog's other button, and that one does request a quit.
		Game.Run ("key escape", "key escape", "wait 0.02");
		Assert.DoesNotContain ("Quit Game?", Game.Look ());
		Assert.False (Application.quitRequested);
		Game.Run ("key escape", "wait 0.02", "touch 340 210");
		Assert.True (Application.quitRequested);
		NoError ();
	}

	[Fact]
	public void BannerOnMenuIsHiddenWhenAchievementLeaves ()
	{
		Game.Start ("Menu");
		Game.Run ("wait 0.1");
		Assert.Equal (1, Game.Count ("Ad: banner requested"));
		Game.Run ("click Bt_Achievement");
		// FindIndex gives -1 when the line is missing, which is outside the range. IndexOf needs
		// the exact loaded line, so the banner must be hidden no later than the Achievement load.
		int hidden = Game.Log.FindIndex (l => l.Contains ("Ad: banner hidden"));
		Assert.InRange (hidden, 0, Game.Log.IndexOf ("Level loaded: Achievement"));
		Assert.Equal (1, MotoState.check_achievement_view);
	}
}
