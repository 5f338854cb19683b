/*
 * Covers the two ways a run pauses and what happens when a run ends. ButtonPause opens a panel of
 * dfButtons, while escape opens PauseScrip's GUI, which is worked by touches. A fall leads to the
 * Save Me offer and then the game-over screen. Each test starts through Game.Ride on a new data
 * folder, and settings are read back from that folder with Game.Saved, so a toggle that is not
 * saved at once fails its check.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

[Collection ("game")]
public class PauseTests
{
	// The road gives way under the bike for a moment: it falls and the run is over.
	static void Fall ()
	{
		// The road comes back after the fall so that a run continued with Save Me has ground to
		// ride on. The state must already be GAME_OVER 1.5 s after the road goes.
		GameObject road = GameObject.FindWithTag ("road");
		road.SetActive (false);
		Game.Run ("wait 1.5");
		road.SetActive (true);
		Assert.Equal (GameOverScrip.GAME_OVER, GameOverScrip.state);
	}

	[Fact]
	public void ThePauseButtonStopsTimeAndItsPanelResumesTogglesQuitsToShopAndRetries ()
	{
		Game.Ride ();
		Game.Run ("wait 5", "click ButtonPause");
		// timeScale 0 freezes the bike, so its z is unchanged after a second of waiting; after
		// Resume it must cover more than 20 in one second.
		Assert.Equal (0f, Time.timeScale);
		Assert.Contains ("Button Resume [dfButton]", Game.Look ());
		Assert.DoesNotContain ("ButtonPause", Game.Look ());
		float z = Game.Bike.position.z;
		Game.Run ("wait 1");
		Assert.Equal (z, Game.Bike.position.z);
		Game.Run ("click Button Resume", "wait 1");
		Assert.True (Game.Bike.position.z > z + 20f);
		Assert.DoesNotContain ("Button Resume", Game.Look ());
		Assert.Contains ("ButtonPause", Game.Look ());

		// Each toggle recolours its own button: hover colour when on, disabled colour when off.
		Game.Run ("click ButtonPause", "click Button Sound", "click Button Vibrate");
		dfButton sound = Game.Find<dfButton> ("Button Sound");
		Assert.False (MotoState.check_vibrate);
		Assert.Equal (sound.DisabledColor, sound.NormalBackgroundColor);
		Game.Run ("click Button Sound");
		Assert.Equal (sound.HoverBackgroundColor, sound.NormalBackgroundColor);
		Assert.True (Game.Saved<bool> ("ktamthanh"));
		Assert.False (Game.Saved<bool> ("ktrunggg"));

		// Quit swaps the pause panel for the confirm buttons, and NoQuit swaps them back. YesQuit
		// must also put timeScale back to 1 while it loads Shop.
		Game.Run ("click Button Quit");
		Assert.Contains ("YesQuit", Game.Look ());
		Assert.DoesNotContain ("Button Resume", Game.Look ());
		Game.Run ("click NoQuit");
		Assert.Contains ("Button Resume", Game.Look ());
		Assert.DoesNotContain ("YesQuit", Game.Look ());
		Game.Run ("click Button Quit", "click YesQuit");
		Assert.True (Game.Logged ("Level loaded: Shop"));
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Game.Logged ("Error:"));

		Game.Ride ();
		Game.Run ("wait 5", "click ButtonPause", "click Button Retry");
		Assert.True (Game.Logged ("Level loaded: ShowR"));
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Game.Logged ("Error:"));
	}

	// PauseScrip's views: touches at screen pixels from the bottom left, one frame between.
	[Fact]
	public void EscapePausesThroughPauseScripsViewsWhereTheTouchButtonsResumeToggleAndQuitToMenu ()
	{
		Game.Ride ();
		Game.Run ("wait 5", "key escape", "wait 0.1");
		Assert.Equal (0f, Time.timeScale);
		Assert.Contains ("gui label \"Resume\"", Game.Look ());
		Game.Run ("touch 240 570", "wait 0.1");
		Assert.Equal (1f, Time.timeScale);
		Assert.DoesNotContain ("gui label \"Resume\"", Game.Look ());
		Game.Run ("key escape", "wait 0.1", "key escape", "wait 0.1");
		Assert.Equal (1f, Time.timeScale);
		Assert.DoesNotContain ("gui label \"Resume\"", Game.Look ());

		// On the row at y 390, x 130 toggles sound, 240 toggles vibrate and 350 starts the social
		// sign-in; one touch each here saves false for both settings.
		Game.Run ("key escape", "wait 0.1", "touch 130 390", "wait 0.1", "touch 240 390", "wait 0.1");
		Assert.False (Game.Saved<bool> ("ktamthanh"));
		Assert.False (Game.Saved<bool> ("ktrunggg"));
		Game.Run ("touch 130 390", "wait 0.1");
		Assert.True (Game.Saved<bool> ("ktamthanh"));
		int logged = Game.Log.Count;
		Game.Run ("touch 350 390", "wait 0.1");
		// The lines added by that touch must be exactly the refused sign-in, and the game must
		// stay paused.
		Assert.Equal (new[] { "Social: sign-in refused" }, Game.Log.GetRange (logged, Game.Log.Count - logged));
		Assert.Equal (0f, Time.timeScale);

		// The touch at 240 490 opens the Yes/No confirm. 140 270 is No and returns to Resume; 340
		// 270 is Yes, which loads Menu with timeScale 1 and leaves diemcaooo at 0.
		Game.Run ("touch 240 490", "wait 0.1");
		string look = Game.Look ();
		Assert.Contains ("gui label \"Yes\"", look);
		Assert.DoesNotContain ("gui label \"Resume\"", look);
		Game.Run ("touch 140 270", "wait 0.1");
		Assert.Contains ("gui label \"Resume\"", Game.Look ());
		Assert.DoesNotContain ("gui label \"Yes\"", Game.Look ());
		Game.Run ("touch 240 490", "wait 0.1", "touch 340 270", "wait 0.1");
		Assert.True (Game.Logged ("Level loaded: Menu"));
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (0, Game.Saved<int> ("diemcaooo"));
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void AFingerHeldOnAPauseViewButtonActsOnlyInTheFrameItTouchesDown ()
	{
		Game.Ride ();
		// The first touch turns sound off. Holding the finger on the same spot for three more
		// frames must neither toggle it again nor save it.
		Game.Run ("wait 5", "key escape", "wait 0.1", "touch 130 390");
		Assert.False (MotoState.check_sound);
		for (int i = 0; i < 3; i++) {
			Input.Hold (130f, 390f);
			Game.Run ("wait 0.02");
			Assert.False (MotoState.check_sound);
		}
		Assert.False (Game.Saved<bool> ("ktamthanh"));
	}

	[Fact]
	public void SaveMeCountsDownAndContinuesForGoldThenTheGameOverScreenScoresAndRunAgainSaves ()
	{
		Game.Ride ();
		Game.Run ("wait 5");
		int gold = MotoState.gold;
		Fall ();
		string look = Game.Look ();
		Assert.Contains ("Cost [dfLabel] text=\"100\"", look);
		Assert.DoesNotContain ("InGameGUI", look);
		// The Time sprite is already counting down, so its fill sits between half and just under
		// full.
		Assert.InRange (Game.Find<dfSprite> ("Time").FillAmount, 0.5f, 0.99f);
		Game.Run ("click ButtonSave");
		Assert.Equal (gold - 100, MotoState.gold);
		Assert.Equal (GameOverScrip.GAME_PLAY, GameOverScrip.state);
		Assert.Equal (100f, Game.Find<BikeControler> ("Motorcycle").hp);
		// Continuing costs 100 gold, refills hp to 100 and leaves the police more than 40 behind
		// the bike. The bike then rides on and the in-game GUI returns.
		Assert.True (GameObject.Find ("Police").transform.position.z < Game.Bike.position.z - 40f);
		Assert.Null (GameObject.Find ("ButtonSave"));
		float z = Game.Bike.position.z;
		Game.Run ("wait 2");
		Assert.True (Game.Bike.position.z > z + 10f);
		Assert.Contains ("InGameGUI", Game.Look ());

		// The price doubled: now short of gold.
		gold = MotoState.gold;
		// The second fall doubles the cost to 200. Without enough gold, the click only shows the
		// message: it takes no gold and shows no interstitial, and the offer goes after 3 s.
		Fall ();
		Assert.Equal ("200", Game.Text ("Cost"));
		Game.Run ("click ButtonSave", "wait 0.5");
		Assert.Equal ("You not enough gold", Game.Text ("TextThongbao"));
		Assert.Equal (new Vector3 (40f, 350f, 0f), Game.Find<dfSprite> ("Thongbao").RelativePosition);
		Assert.Equal (gold, MotoState.gold);
		Assert.False (Game.Logged ("Ad: interstitial shown"));
		Game.Run ("wait 3");
		Assert.Null (GameObject.Find ("ButtonSave"));

		// (distance + 100 a coin + 100 a kill) x 50, comma grouped.
		Game.Run ("wait 5");
		// "1,234m" becomes 1234. For example, 300 m, 2 coins and 1 kill give (300 + 200 + 100) x
		// 50 = 30000, shown as "30,000".
		int dist = int.Parse (Game.Text ("NewDist").Replace (",", "").TrimEnd ('m'));
		int total = (dist + int.Parse (Game.Text ("NewCoin")) * 100 + int.Parse (Game.Text ("NewKill")) * 100) * 50;
		Assert.True (dist > 250);
		Assert.Equal (total.ToString ("N0", CultureInfo.InvariantCulture), Game.Text ("NewScore"));
		Assert.Equal (Game.Text ("NewScore"), Game.Text ("NewHScore"));
		Assert.Equal (1, Game.Count ("Ad: interstitial shown"));

		// Run Again saves the total under diemcaooo and the distance under khoangcach. Restarting
		// at loading111 on the same folder reads the total back into highScore.
		Game.Run ("click Button Run Again", "wait 0.5");
		Assert.True (Game.Logged ("Level loaded: Loading"));
		Assert.Equal (2, Game.Count ("Level loaded: gameplay"));
		Assert.Equal (total, Game.Saved<int> ("diemcaooo"));
		Assert.Equal (dist, (int)Game.Saved<float> ("khoangcach"));
		Assert.False (Game.Logged ("Error:"));
		Game.Start ("loading111", Game.Data);
		Game.Run ("wait 0.02");
		Assert.Equal (total, MotoState.highScore);
	}

	[Theory]
	[InlineData ("Button Menu", "Level loaded: ShowR")]
	[InlineData ("Button Shopp", "Level loaded: Shop")]
	[InlineData ("Button Rankk", "Error: Level 'Leaderboard' (-1) couldn't be loaded")]
	public void TheGameOverButtonsLeaveTheRun (string button, string logged)
	{
		Game.Ride ();
		Game.Run ("wait 5");
		Fall ();
		Game.Run ("wait 4.5", "click " + button);
		Assert.True (Game.Logged (logged));
		Assert.Equal (1f, Time.timeScale);
		// Only the row whose expected line is an error may log one error; the other rows must log
		// none.
		Assert.Equal (logged.StartsWith ("Error:") ? 1 : 0, Game.Count ("Error:"));
	}
}
