/*
 * Rides the gameplay scene through Game.Ride and checks what the player sees and what gets saved.
 * The tests cover the countdown, the speed and score readouts, steering into the wall, nitro,
 * coins, shields, the distance popup, the tutorial on a first run, and the bike and weapons chosen
 * by saved keys. Number reads a comma-grouped label as an int, and Fill reads the nitro gauge from
 * 0 to 1.
 */
using UnityEngine;
using Xunit;

[Collection ("game")]
public class RideTests
{
	/// <summary>
	/// Commas are removed, so "1,234" gives 1234; any other text that is not a number throws.
	/// </summary>
	static int Number (string name) { return int.Parse (Game.Text (name).Replace (",", "")); }

	static float Fill () { return Game.Find<dfSprite> ("nitro").FillAmount; }

	[Fact]
	public void CountdownThenTheBikeRollsScoresSteersIntoTheWallAndAFallEndsTheRun ()
	{
		Game.Ride ();
		Game.Run ("wait 0.5");
		Assert.Contains ("gui texture 3 at", Game.Look ());
		Game.Run ("wait 1");
		Assert.Contains ("gui texture 2 at", Game.Look ());
		Game.Run ("wait 0.6");
		Assert.Contains ("gui texture 1 at", Game.Look ());
		Vector3 cam = GameObject.Find ("Camera").transform.position - Game.Bike.position;
		Game.Run ("wait 0.5");
		Vector3 moved = GameObject.Find ("Camera").transform.position - Game.Bike.position;
		// At 2.6 s the state is still GAME_READY while the camera circles the bike: its offset
		// from the bike moves more than 3 in half a second.
		Assert.True (Vector3.Distance (cam, moved) > 3f, "the camera circles the bike");
		Assert.Equal (GameOverScrip.GAME_READY, GameOverScrip.state);

		Game.Run ("wait 2");
		Assert.Equal (GameOverScrip.GAME_PLAY, GameOverScrip.state);
		Assert.DoesNotContain ("gui texture 1 at", Game.Look ());
		// The readout is the speed times 1.5, as noted in the bought-bike test, so a reading of 43
		// to 46 puts the default bike at about 29 to 31.
		Assert.InRange (Number ("met"), 43, 46);
		int score = Number ("Score");
		Game.Run ("wait 1");
		Assert.True (Number ("Score") > score);

		Game.Run ("tilt 0.5", "wait 2.5");
		// Tilting 0.5 for 2.5 s carries the bike to the right wall near x 83, where the sparks
		// show and the contact costs between 1 and 20 hp.
		Assert.InRange (Game.Bike.position.x, 82.6f, 83.5f);
		Assert.NotNull (GameObject.Find ("SparkRight"));
		float hp = Game.Find<BikeControler> ("Motorcycle").hp;
		Assert.InRange (hp, 80f, 99f);

		// The road gives way under the bike: below y -2 the run is over, and the game over panel
		// comes 4 s later.
		GameObject.FindWithTag ("road").SetActive (false);
		Game.Run ("tilt 0", "wait 1.5");
		Assert.Equal (GameOverScrip.GAME_OVER, GameOverScrip.state);
		// Precision 3 rounds both heights to three decimals before comparing them.
		Assert.Equal (1.64f, Game.Bike.position.y, 3);
		Game.Run ("wait 4");
		Assert.NotNull (GameObject.Find ("GameOver"));
		Assert.True (Game.Logged ("Ad: interstitial shown"));
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void NitroBoostsTowardsSixtyWhileHeldDrainsTheGaugeAndARedPickupRefillsIt ()
	{
		Game.Ride (alone: true);
		// Holding nitro raises the readout to 80–90 and drains the gauge. After release the speed
		// falls back, the gauge stays below half and no cans are in stock.
		Game.Run ("wait 4", "down ButtonNitro", "wait 3");
		Assert.InRange (Number ("met"), 80, 90);
		Assert.InRange (Fill (), 0.55f, 0.65f);
		Game.Run ("wait 2", "up ButtonNitro", "wait 2");
		Assert.InRange (Number ("met"), 45, 60);
		float low = Fill ();
		Assert.InRange (low, 0.45f, 0.52f);
		Assert.Equal (0, MotoState.nitro);
		// The red can on the centre lane at 500 m.
		Game.Run ("wait 2.5");
		// Picking up the can adds one to nitro and lifts the gauge by more than 0.2.
		Assert.Equal (1, MotoState.nitro);
		Assert.True (Fill () > low + 0.2f);
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void CoinsAddTenGoldEachAndFlyToTheCoinLabel ()
	{
		Game.Ride ();
		int gold = MotoState.gold;
		// The row of five coins on the centre lane from 150 m.
		Game.Run ("wait 6.4");
		Assert.Contains ("gui texture coin at", Game.Look ());
		Assert.True (MotoState.gold > gold);
		Game.Run ("wait 2");
		Assert.Equal ("5", Game.Text ("coinlabel"));
		// Five coins at 10 gold each give exactly 50 more gold, with the label showing 5.
		Assert.Equal (gold + 50, MotoState.gold);
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void AShieldIsSpentForFiveSecondsOfProtection ()
	{
		string data = Game.NewData ();
		Game.Save (data, "tongkhien", 3);
		Game.Ride (data);
		Game.Run ("wait 1");
		Assert.Equal ("3", Game.Text ("NumbShield"));
		// At 1 s the countdown is still running, so the click spends nothing. At 4 s a click
		// spends one shield, a click while the shield is up spends none, and the shield lasts 5 s
		// from when it was spent.
		Game.Run ("click ImageShield");
		Assert.Equal ("3", Game.Text ("NumbShield"));
		Game.Run ("wait 3", "click ImageShield");
		Assert.Equal ("2", Game.Text ("NumbShield"));
		Assert.NotNull (GameObject.Find ("Shield"));
		Game.Run ("click ImageShield", "wait 4.8");
		Assert.Equal ("2", Game.Text ("NumbShield"));
		Assert.NotNull (GameObject.Find ("Shield"));
		Game.Run ("wait 0.2");
		Assert.Null (GameObject.Find ("Shield"));
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void PastAThousandMetresThePopupSlidesInAndItsStepIsSaved ()
	{
		Game.Ride (alone: true);
		Game.Run ("wait 33");
		// The message is empty at 33 s and shows by 35 s, with ttkhoangc saved as 1. The popup
		// then reaches x 0 and slides back to -180.
		Assert.Equal ("", Game.Text ("Thongbao"));
		Game.Run ("wait 2");
		Assert.Equal ("Run 1000 m", Game.Text ("Thongbao"));
		Assert.Equal (1, Game.Saved<int> ("ttkhoangc"));
		Game.Run ("wait 1");
		Assert.Equal (0f, Game.Find<dfSprite> ("Popup").RelativePosition.x);
		Game.Run ("wait 3");
		Assert.Equal (-180f, Game.Find<dfSprite> ("Popup").RelativePosition.x);
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void TheFirstRunIsTheTutorialThenItsFlagIsSavedAndARunStarts ()
	{
		// No checkfirst key is saved, so gameplay starts the tutorial, and each guide step stops
		// time until its button is pressed.
		Game.Start ("gameplay");
		Game.Run ("wait 4.1");
		Assert.Equal ("Touch the left button to speed", Game.Text ("guide"));
		Game.Run ("wait 2");
		Assert.Equal (0f, Time.timeScale);
		Game.Run ("down ButtonNitro", "up ButtonNitro");
		Assert.Equal ("", Game.Text ("guide"));
		Game.Run ("wait 2.1");
		Assert.Equal ("Tilt the phone to move to the 2 sides", Game.Text ("guide"));
		Assert.Equal (new Vector3 (119f, 50f, 0f), Game.Find<dfSprite> ("nghieng").RelativePosition);
		Game.Run ("wait 7");
		Assert.Equal ("Touch the right button to attack", Game.Text ("guide"));
		Game.Run ("wait 1");
		Assert.Equal (0f, Time.timeScale);
		Game.Run ("down ButtonGun");
		Assert.StartsWith ("Good job!", Game.Text ("guide"));
		// Good job! does not leave the scene at once. 2.1 s later checkfirst is saved as false and
		// Loading runs, then a second gameplay load starts a normal run with no guide text.
		Assert.False (Game.Logged ("Level loaded: Loading"));
		Game.Run ("wait 2.1");
		Assert.False (Game.Saved<bool> ("checkfirst"));
		Assert.True (Game.Logged ("Level loaded: Loading"));
		Game.Run ("wait 0.5");
		Assert.Equal (2, Game.Count ("Level loaded: gameplay"));
		Game.Run ("wait 5.5");
		Assert.Equal ("", Game.Text ("guide"));
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void TheBoughtBikeAndTheEquippedWeaponsRide ()
	{
		string data = Game.NewData ();
		Game.Save (data, "statexexe", 3);
		Game.Save (data, "caivknong", 3);
		Game.Save (data, "caivklanh", 2);
		Game.Ride (data);
		Game.Run ("wait 5");
		// Bike 3 runs at 34, shown times 1.5.
		Assert.InRange (Number ("met"), 49, 51);
		// The saved keys pick bike 3 and its weapons: the counter shows x7, sung3 is present
		// instead of sung1, ruu is shown and gay hidden, and there is still exactly one
		// BikeControler.
		Assert.Equal ("x7", Game.Text ("soluong"));
		Assert.NotNull (GameObject.Find ("sung3"));
		Assert.Null (GameObject.Find ("sung1"));
		Vukhi models = Game.Find<Vukhi> ("nhanvat");
		Assert.True (models.ruu.activeSelf && !models.gay.activeSelf);
		Assert.Single (Object.FindObjectsOfType (typeof (BikeControler)));
		Assert.False (Game.Logged ("Error:"));
	}
}
