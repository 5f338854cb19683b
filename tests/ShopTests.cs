/*
 * Drives the Shop scene through the Game helpers (start a scene, run click, wait and key commands,
 * find controls, read the log) and checks the static MotoState fields and which controls are
 * visible after each step. Open assigns gold after the scene starts and before the first wait, so
 * the frames that the wait runs already see that amount. All tests share static state, and the
 * "game" collection makes xUnit run them one at a time. Most tests end with NoErrors, which fails
 * if any logged line contains "Error:".
 */
using UnityEngine;
using Xunit;

[Collection ("game")]
public class ShopTests
{
	// The shop with this much gold, as LoadInfo would have read it earlier in the run.
	static void Open (int gold = 200)
	{
		Game.Start ("Shop");
		MotoState.gold = gold;
		Game.Run ("wait 0.02");
	}

	// Every slot has a Muavang, Muatien and Equip: the sprite of the one under that slot.
	static string Equip (string slot) { return Game.Find<dfSprite> (slot + "/Equip").SpriteName; }

	/// <summary>
	/// GameObject.Find returns only active objects, so a control that the shop has deactivated
	/// counts as not shown.
	/// </summary>
	static bool Shown (string name) { return GameObject.Find (name) != null; }

	static void NoErrors () { Assert.False (Game.Logged ("Error:")); }

	[Fact]
	public void TabsShowMeleeSpinningThenGunsThenNothing ()
	{
		Open ();
		// The axe turns by about 30 degrees in 0.5 s, which is roughly 60 degrees per second.
		float z = GameObject.Find ("Axe").transform.localEulerAngles.z;
		Game.Run ("wait 0.5");
		Assert.InRange (GameObject.Find ("Axe").transform.localEulerAngles.z - z, 29f, 31f);
		Assert.True (Shown ("Stick") && Shown ("Sword") && Shown ("Hammer") && Shown ("Set"));
		Assert.False (Shown ("Gun1") || Shown ("Gun4"));
		// Tab_hot swaps the melee weapons for the four guns but keeps Set; Tab_item then hides the
		// weapons and Set together.
		Game.Run ("click Tab_hot");
		Assert.True (Shown ("Gun1") && Shown ("Gun2") && Shown ("Gun3") && Shown ("Gun4") && Shown ("Set"));
		Assert.False (Shown ("Axe") || Shown ("Hammer"));
		Game.Run ("click Tab_item");
		Assert.False (Shown ("Gun1") || Shown ("Axe") || Shown ("Set"));
		NoErrors ();
	}

	[Fact]
	public void Show2PreviewsTheAxeAndCloseHidesIt ()
	{
		Open ();
		Game.Run ("click Show2");
		// The preview price of 2,000 matches the MuavangBuysAndEquipsTheAxe test below, where
		// buying cold2 takes 5000 down to 3000.
		Assert.Equal ("Legendary King Axe", Game.Text ("Tenvp"));
		Assert.Equal ("2,000", Game.Text ("GiavangShow"));
		Assert.True (Shown ("BigAxe") && Shown ("Setlanh"));
		// The backdrop nen is raised to ZOrder 7 while the preview is open and drops back to 0
		// when it closes.
		Assert.Equal (7, Game.Find<dfSprite> ("nen").ZOrder);
		Game.Run ("click Close");
		Assert.False (Shown ("Preview") || Shown ("BigAxe") || Shown ("Setlanh"));
		Assert.Equal (0, Game.Find<dfSprite> ("nen").ZOrder);
		NoErrors ();
	}

	[Fact]
	public void MuavangWithTooLittleGoldShowsTheNotice ()
	{
		Open ();
		// With 200 gold the 2000 axe is refused: the notice moves on screen to (90,350), and
		// neither gold nor the owned flag changes.
		Game.Run ("click cold2/Muavang", "wait 0.5");
		Assert.Equal ("You not enough gold", Game.Text ("TextThongbao"));
		Assert.Equal (new Vector3 (90, 350, 0), Game.Find<dfSprite> ("Thongbao").RelativePosition);
		Assert.Equal (200, MotoState.gold);
		Assert.False (MotoState.buyColdWeapon [1]);
		NoErrors ();
	}

	[Fact]
	public void MuavangBuysAndEquipsTheAxe ()
	{
		Open (5000);
		Assert.Equal ("5,000", Game.Text ("Sovang"));
		Game.Run ("click cold2/Muavang");
		// Slot cold2 maps to buyColdWeapon[1] (counted from zero) but to state_coldWeapon 2
		// (counted from one); 5000 - 2000 leaves 3000, shown with a thousands separator.
		Assert.Equal (3000, MotoState.gold);
		Assert.Equal ("3,000", Game.Text ("Sovang"));
		Assert.True (MotoState.buyColdWeapon [1]);
		Assert.Equal (2, MotoState.state_coldWeapon);
		Assert.False (Shown ("cold2/Muavang"));
		Assert.Equal ("nut_equip_press", Equip ("cold2"));
		Assert.Equal ("nut_equip", Equip ("cold1"));
		Assert.Equal ("nut_equip", Equip ("cold4"));
		NoErrors ();
	}

	[Fact]
	public void MuavangShowBuysAndEquipsThePreviewedGun ()
	{
		Open (6000);
		// Show6 previews the gun in slot hot2; 6000 - 5000 leaves 1000, and both the preview's
		// equip sprite and the slot's equip sprite switch to pressed.
		Game.Run ("click Show6", "click MuavangShow");
		Assert.Equal (1000, MotoState.gold);
		Assert.True (MotoState.buyHotWeapon [1]);
		Assert.Equal (2, MotoState.state_hotWeapon);
		Assert.False (Shown ("MuavangShow"));
		Assert.Equal ("nut_equip_press", Game.Find<dfSprite> ("EquipShow").SpriteName);
		Assert.Equal ("nut_equip_press", Equip ("hot2"));
		Assert.Equal ("nut_equip", Equip ("hot1"));
		Assert.False (Shown ("hot2/Muavang"));
		NoErrors ();
	}

	[Fact]
	public void EquipOnAnOwnedSlotSwitchesTheWeapon ()
	{
		// Open is skipped here so that cold3 (buyColdWeapon[2]) can be marked as owned before the
		// first frames run.
		Game.Start ("Shop");
		MotoState.buyColdWeapon [2] = true;
		Game.Run ("wait 0.02");
		Assert.Equal ("nut_equip", Equip ("cold3"));
		Game.Run ("click cold3/Equip");
		Assert.Equal (3, MotoState.state_coldWeapon);
		Assert.Equal ("nut_equip_press", Equip ("cold3"));
		Assert.Equal ("nut_equip", Equip ("cold1"));
		NoErrors ();
	}

	[Fact]
	public void BuyShieldGoldAddsAShieldFor400 ()
	{
		Open (500);
		// 500 becomes 100, so a shield costs 400 and one buy brings the count to 3; the second
		// click, with only 100 left, leaves the count at 3 and shows the notice.
		Game.Run ("click BuyShieldGold");
		Assert.Equal ("x 3", Game.Text ("Soluongkhien"));
		Assert.Equal (100, MotoState.gold);
		Game.Run ("click BuyShieldGold");
		Assert.Equal ("x 3", Game.Text ("Soluongkhien"));
		Assert.Equal ("You not enough gold", Game.Text ("TextThongbao"));
		NoErrors ();
	}

	[Fact]
	public void NitroAndBloodForGoldSetTheirFlagsAndDisableTheButton ()
	{
		Open (1200);
		// Both purchases together take exactly the 1200 gold, and afterwards each button is listed
		// as disabled in the Look output.
		Game.Run ("click BuyNitroGold", "click BuyBloodGold");
		Assert.True (MotoState.itemNitro && MotoState.itemBlood);
		Assert.Equal (0, MotoState.gold);
		string look = Game.Look ();
		Assert.Contains ("BuyNitroGold [dfButton] text=\"\" disabled", look);
		Assert.Contains ("BuyBloodGold [dfButton] text=\"\" disabled", look);
		Assert.Equal ("nut_equip_press", Game.Find<dfSprite> ("Item1/Equipped").SpriteName);
		NoErrors ();
	}

	[Fact]
	public void TopUpPanelRisesAndEscapeTakesItDown ()
	{
		Open ();
		Game.Run ("click Bt_naptien");
		// The top-up panel sits at ZOrder 9 above the backdrop at 8; escape puts both back to 0
		// and stays in the shop rather than loading the next level.
		Assert.Equal (9, Game.Find<dfPanel> ("ItemIAB").ZOrder);
		Assert.Equal (8, Game.Find<dfSprite> ("nen").ZOrder);
		Game.Run ("key escape");
		Assert.Equal (0, Game.Find<dfPanel> ("ItemIAB").ZOrder);
		Assert.Equal (0, Game.Find<dfSprite> ("nen").ZOrder);
		Assert.True (ShopShowItem.hien);
		Assert.False (Game.Logged ("Level loaded: Loading"));
		NoErrors ();
	}

	[Fact]
	public void GoSavesAndGoesThroughLoadingToGameplay ()
	{
		Open (5000);
		Game.Run ("click cold2/Muavang", "click Bt_go");
		Assert.True (Game.Logged ("Level loaded: Loading"));
		Assert.Equal ("gameplay", MotoState.NameScreen);
		NoErrors ();
		// The splash is restarted with Game.Data, the data saved by Go, so these asserts show that
		// gold, the equipped weapon and ownership survived the save.
		Game.Start ("loading111", Game.Data);
		Game.Run ("wait 0.02");
		Assert.Equal (3000, MotoState.gold);
		Assert.Equal (2, MotoState.state_coldWeapon);
		Assert.True (MotoState.buyColdWeapon [1]);
	}

	[Fact]
	public void BackGoesThroughLoadingToShowR ()
	{
		Open ();
		Game.Run ("click Bt_back");
		Assert.True (Game.Logged ("Level loaded: Loading"));
		Assert.Equal ("ShowR", MotoState.NameScreen);
		NoErrors ();
	}

	[Fact]
	public void AchievementButtonOpensAchievementsToComeBackHere ()
	{
		Open ();
		Game.Run ("click Bt_achievement");
		Assert.True (Game.Logged ("Level loaded: Achievement"));
		// From the shop the achievement view is set to 3; the ShowR tests expect 2 when the same
		// button is used there.
		Assert.Equal (3, MotoState.check_achievement_view);
		NoErrors ();
	}

	[Fact]
	public void EscapeClosesThePreviewThenLeavesForShowR ()
	{
		Open ();
		// The first escape only closes the open preview; the second one leaves for ShowR and
		// writes the caivklanh save key.
		Game.Run ("click Show5", "key escape");
		Assert.False (Shown ("Preview") || Shown ("BigGun1"));
		Assert.False (Game.Logged ("Level loaded: Loading"));
		Game.Run ("key escape");
		Assert.True (Game.Logged ("Level loaded: Loading"));
		Assert.Equal ("ShowR", MotoState.NameScreen);
		Assert.True (ES2.Exists ("caivklanh"));
		NoErrors ();
	}
}
