/*
 * These tests drive the Achievement screen through the Game harness. Played builds a save folder,
 * and Open runs the splash so its saves load before the scene is entered with a given view number.
 * Part finds a control as "Achievement" plus the row number, a slash and the child name. The tests
 * check reward claims, the gold count-up, where each way out leads, and the top-up panel. They
 * also check that no banner stays showing and that nothing is logged as "Error:".
 */
using UnityEngine;
using Xunit;
using GoogleMobileAds.Android;

[Collection ("game")]
public class AchievementTests
{
	// A data folder from earlier runs: 2500 m ridden and 50 kills.
	static string Played ()
	{
		string data = Game.NewData ();
		Game.Save<float> (data, "khoangcach", 2500f);
		Game.Save<int> (data, "killkill", 50);
		return data;
	}

	// The splash's LoadInfo reads the saves, then the achievements open as from the screen the view names.
	static void Open (string data, int view)
	{
		Game.Start ("loading111", data);
		Game.Run ("wait 0.02");
		// The view is set before LoadLevel so the scene can read it when it loads.
		MotoState.check_achievement_view = view;
		Application.LoadLevel ("Achievement");
		Game.Run ("wait 0.04");
	}

	static T Part<T> (int type, string child) where T : dfControl
	{
		return Game.Find<T> ("Achievement" + type + "/" + child);
	}

	[Fact]
	public void GetPaysTheRewardShowsTheNextTierAndTheClaimIsSaved ()
	{
		string data = Played ();
		Open (data, 1);
		Assert.Equal ("Runer", Part<dfLabel> (1, "Name").Text);
		Assert.Equal ("2500/2000", Part<dfLabel> (1, "chitieu").Text);
		Assert.Equal ("200", Part<dfButton> (1, "Get").Text);
		Assert.True (Part<dfButton> (1, "Get").IsEnabled);
		Assert.Equal ("First Blood", Part<dfLabel> (2, "Name").Text);
		Assert.True (Part<dfButton> (2, "Get").IsEnabled);
		Assert.Equal ("0/50", Part<dfLabel> (3, "chitieu").Text);
		Assert.False (Part<dfButton> (3, "Get").IsEnabled);
		Assert.Equal (new Color32 (80, 80, 80, 255), Part<dfSprite> (3, "iconCoin").Color);
		Assert.Equal ("200", Game.Find<dfLabel> ("sovang").Text);

		Game.Run ("click Achievement1/Get", "wait 0.5");
		Assert.Equal ("+200", Game.Find<dfLabel> ("vangcong").Text);
		int shown = int.Parse (Game.Find<dfLabel> ("sovang").Text);
		// After 0.5 s the gold shown is still counting up from 200 toward 400, so only a value
		// strictly between them is expected.
		Assert.InRange (shown, 201, 399);
		Assert.Equal ("Fugitive", Part<dfLabel> (1, "Name").Text);
		Assert.Equal ("2500/5000", Part<dfLabel> (1, "chitieu").Text);
		Assert.Equal ("500", Part<dfButton> (1, "Get").Text);
		// Midway the bar is still moving from the old tier's full bar toward 2500/5000.
		Assert.InRange (Part<dfSprite> (1, "tiendo").FillAmount, 0.51f, 0.99f);
		Game.Run ("wait 6");
		// After the count-up, 200 + 200 = 400 is shown and the "+200" label is gone.
		Assert.Equal ("400", Game.Find<dfLabel> ("sovang").Text);
		Assert.Null (GameObject.Find ("vangcong"));
		// 2500 of 5000 gives a fill of 0.5.
		Assert.Equal (0.5f, Part<dfSprite> (1, "tiendo").FillAmount);
		Assert.False (Part<dfButton> (1, "Get").IsEnabled);

		Game.Run ("click ButtonBack");
		Assert.True (Game.Logged ("Level loaded: Menu"));
		Assert.Equal (0, AndroidBannerClient.BannersShowing);
		Assert.DoesNotContain (Game.Log, l => l.StartsWith ("Error:"));

		// Reopening from the same data folder shows the claim was saved: the row stays on the next
		// tier and the gold stays at 400.
		Open (data, 1);
		Assert.Equal ("Fugitive", Part<dfLabel> (1, "Name").Text);
		Assert.False (Part<dfButton> (1, "Get").IsEnabled);
		Assert.Equal ("400", Game.Find<dfLabel> ("sovang").Text);
	}

	[Fact]
	public void ASecondRewardClaimedWhileTheFirstCountsUpIsAddedInFull ()
	{
		Open (Played (), 1);
		// The second claim starts while the first reward is still counting up.
		Game.Run ("click Achievement1/Get", "wait 0.5", "click Achievement2/Get", "wait 6");
		// The first claim gives 400, and the second reward must be added on top of it in full to
		// reach 500.
		Assert.Equal (500, MotoState.gold);
		Assert.Equal ("500", Game.Find<dfLabel> ("sovang").Text);
	}

	[Theory]
	[InlineData (1, "Menu", "Loading", "Menu")]
	[InlineData (2, "Loading", "Shop", "Loading")]
	[InlineData (3, "Shop", "Loading", "Shop")]
	public void BackGoAndEscapeLeaveWhereTheViewSays (int view, string back, string go, string escape)
	{
		string data = Played ();
		string[] leave = { "click ButtonBack", "click ButtonGo", "key escape", "click ButtonShop" };
		// Each action in leave is paired by index with the level it must load; ButtonShop goes to
		// ShowR whatever the view.
		string[] to = { back, go, escape, "ShowR" };
		for (int i = 0; i < leave.Length; i++) {
			Open (data, view);
			Game.Run (leave [i]);
			Assert.True (Game.Logged ("Level loaded: " + to [i]), leave [i] + " should load " + to [i]);
			Assert.Equal (0, AndroidBannerClient.BannersShowing);
			Assert.DoesNotContain (Game.Log, l => l.StartsWith ("Error:"));
		}
	}

	[Fact]
	public void TopUpPanelOpensAndEscapeClosesItWithoutLeaving ()
	{
		Open (Played (), 1);
		Assert.Null (GameObject.Find ("ItemIAB"));
		Game.Run ("click Bt_naptienAchi");
		Assert.NotNull (GameObject.Find ("ItemIAB"));
		Assert.NotNull (GameObject.Find ("nen"));
		Game.Run ("key escape");
		Assert.Null (GameObject.Find ("ItemIAB"));
		Assert.Null (GameObject.Find ("nen"));
		Assert.Equal ("Achievement", Application.loadedLevelName);
		Game.Run ("key escape");
		Assert.True (Game.Logged ("Level loaded: Menu"));
		Assert.DoesNotContain (Game.Log, l => l.StartsWith ("Error:"));
	}
}
