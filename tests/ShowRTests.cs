/*
 * Drives the ShowR bike scene: the arrows cycle through six bikes, each showing its price, stat
 * sprites, lock and buy button, while a bike can be bought with gold, Go and escape can be used,
 * and the top-up panel can be opened. Line pulls a single control's line out of the Game.Look
 * text, so asserts can check its text, sprite, position or absence. OpenWithSaves starts at the
 * splash with the given save data so that the saves are loaded, and then jumps straight to ShowR.
 * This makes it possible to check what a previous visit saved.
 */
using System;
using UnityEngine;
using Xunit;

[Collection ("game")]
public class ShowRTests
{
	// The look line of a visible control, or null.
	static string Line (string name)
	{
		foreach (string l in Game.Look ().Split ('\n'))
			if (l.StartsWith ("  " + name + " ["))
				return l;
		return null;
	}

	// The splash loads the saves (LoadInfo), then the game goes on to the bike shop.
	static void OpenWithSaves (string data)
	{
		Game.Start ("loading111", data);
		Game.Run ("wait 0.02");
		Application.LoadLevel ("ShowR");
		Game.Run ("wait 0.1");
	}

	[Fact]
	public void ArrowsStepThroughTheSixBikesWithPriceStatsLockAndSlide ()
	{
		Game.Start ("ShowR");
		Game.Run ("wait 0.1");
		// On a fresh start the player has 200 gold and bike 1 costs 0, so it has neither a Lock
		// nor a Muavang button.
		Assert.Contains ("text=\"200\"", Line ("Sovang"));
		Assert.Contains ("text=\"0\"", Line ("lbCoin"));
		Assert.Contains ("sprite=2 ", Line ("InfoSpeed"));
		Assert.Null (Line ("Lock"));
		Assert.Null (Line ("Muavang"));
		Game.Run ("click bt_nextxe");
		Assert.Null (GameObject.Find ("moto1"));
		// The outgoing bike is removed at once, and the new one starts at x = -4.8 and slides to
		// between 0 and 0.3 within one second.
		Assert.Equal (-4.8f, GameObject.Find ("moto2").transform.position.x, 3);
		Game.Run ("wait 1");
		float x = GameObject.Find ("moto2").transform.position.x;
		Assert.InRange (x, 0f, 0.3f);
		Assert.Contains ("text=\"2,000\"", Line ("lbCoin"));
		Assert.Contains ("sprite=2 ", Line ("InfoHp"));
		Assert.Contains ("sprite=2 ", Line ("InfoNitro"));
		Assert.Contains ("sprite=3 ", Line ("InfoSpeed"));
		Assert.NotNull (Line ("Lock"));
		Assert.NotNull (Line ("Muavang"));
		// Five more clicks step through bikes 3 to 6 and then wrap to bike 1, whose price is 0 and
		// which has no lock.
		string[] prices = { "8,000", "20,000", "25,000", "55,000", "0" };
		for (int i = 0; i < 5; i++) {
			Game.Run ("click bt_nextxe");
			Assert.Contains ("text=\"" + prices [i] + "\"", Line ("lbCoin"));
		}
		Assert.Null (Line ("Lock"));
		// Going back from bike 1 wraps to bike 6 at 55,000, which settles between -0.3 and 0.
		Game.Run ("click bt_backxe", "wait 1");
		Assert.Contains ("text=\"55,000\"", Line ("lbCoin"));
		Assert.Contains ("sprite=5 ", Line ("InfoHp"));
		Assert.NotNull (Line ("Lock"));
		Assert.InRange (GameObject.Find ("moto6").transform.position.x, -0.3f, 0f);
		Assert.Null (GameObject.Find ("moto1"));
		Game.Run ("click bt_backxe");
		Assert.Contains ("text=\"25,000\"", Line ("lbCoin"));
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void WithoutEnoughGoldTheBikeIsNotBoughtAndGoIsRefused ()
	{
		Game.Start ("ShowR");
		// Bike 2 costs 2,000 against the default 200 gold, so the buy is refused and Muavang stays
		// visible.
		Game.Run ("click bt_nextxe", "click Muavang");
		Assert.Contains ("text=\"You not enough gold\"", Line ("TextThongbao"));
		Assert.NotNull (Line ("Muavang"));
		Assert.Contains ("text=\"200\"", Line ("Sovang"));
		Game.Run ("wait 0.5", "click Bt_go", "wait 0.5");
		Assert.Contains ("text=\"You must buy this Moto \"", Line ("TextThongbao"));
		// The refusal notice sits at (40,350) and has been moved off-screen to (-1000,0) two
		// seconds later.
		Assert.Contains ("at (40,350)", Line ("Thongbao"));
		Assert.Equal ("ShowR", Application.loadedLevelName);
		Game.Run ("wait 2");
		Assert.Contains ("at (-1000,0)", Line ("Thongbao"));
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void BuyingWithSavedGoldPaysHidesTheBuyPanelAndGoSavesForShop ()
	{
		string data = Game.NewData ();
		// 2500 saved gold minus the 2,000 bike leaves 500; the purchase also spawns a phaohoa
		// clone and removes the lock and the buy buttons.
		Game.Save (data, "goldandc", 2500);
		OpenWithSaves (data);
		Assert.Contains ("text=\"2,500\"", Line ("Sovang"));
		Game.Run ("click bt_nextxe", "click Muavang");
		Assert.Contains ("text=\"500\"", Line ("Sovang"));
		Assert.Null (Line ("Muavang"));
		Assert.Null (Line ("btBuy1"));
		Assert.Null (Line ("Lock"));
		Assert.NotNull (GameObject.Find ("phaohoa(Clone)"));
		Game.Run ("click Bt_go");
		Assert.True (Game.Logged ("Level loaded: Shop"));
		Assert.True (Game.Logged ("Ad: banner hidden"));
		Assert.False (Game.Logged ("Error:"));
		// Reopening with the same data shows 500 gold and bike 2 still selected and unlocked, so
		// both the purchase and the selection were saved.
		OpenWithSaves (data);
		Assert.Contains ("text=\"500\"", Line ("Sovang"));
		Assert.Contains ("text=\"2,000\"", Line ("lbCoin"));
		Assert.Null (Line ("Lock"));
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void TopUpPanelOpensAndEscapeClosesItThenEscapeSavesAndGoesToMenu ()
	{
		string data = Game.NewData ();
		Game.Start ("ShowR", data);
		Game.Run ("wait 0.1");
		Assert.Null (Line ("ItemIAB"));
		Assert.Null (Line ("nen"));
		Game.Run ("click bt_nextxe", "click bt_nextxe", "click Bt_naptien");
		Assert.NotNull (Line ("ItemIAB"));
		Assert.NotNull (Line ("nen"));
		Assert.Null (Line ("bt_nextxe"));
		// While the top-up panel is open the bike arrows are hidden and Camera2 drops to depth -1;
		// escape restores depth 1.
		Assert.Equal (-1f, Game.Find<Camera> ("Camera2").depth);
		Game.Run ("key escape", "wait 0.1");
		Assert.Null (Line ("ItemIAB"));
		Assert.Null (Line ("nen"));
		Assert.NotNull (Line ("bt_nextxe"));
		Assert.Equal (1f, Game.Find<Camera> ("Camera2").depth);
		Assert.Equal ("ShowR", Application.loadedLevelName);
		Game.Run ("key escape");
		Assert.True (Game.Logged ("Level loaded: Menu"));
		Assert.True (Game.Logged ("Ad: banner hidden"));
		Assert.False (Game.Logged ("Error:"));
		// The second escape saved the selection, so ShowR reopens on bike 3 at 8,000 instead of
		// bike 1.
		OpenWithSaves (data);
		Assert.Contains ("text=\"8,000\"", Line ("lbCoin"));
		Assert.NotNull (GameObject.Find ("moto3"));
		Assert.Null (GameObject.Find ("moto1"));
		Assert.False (Game.Logged ("Error:"));
	}

	[Theory]
	[InlineData ("Bt_back", "Menu")]
	[InlineData ("Bt_achievement", "Achievement")]
	public void BannerShowsHereAndIsHiddenOnLeaving (string button, string level)
	{
		Game.Start ("ShowR");
		Game.Run ("wait 0.1");
		Assert.Equal (1, Game.Count ("Ad: banner shown"));
		Game.Run ("click " + button);
		Assert.Equal (1, Game.Count ("Ad: banner hidden"));
		Assert.True (Game.Logged ("Level loaded: " + level));
		// Leaving for Achievement sets the view to 2, while leaving for Menu leaves it at 0.
		Assert.Equal (level == "Achievement" ? 2 : 0, MotoState.check_achievement_view);
	}
}
