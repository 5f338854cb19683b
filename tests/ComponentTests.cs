/*
 * These tests start scenes through the Game harness and check what Game.Look describes. They also
 * check the log for loaded levels and for errors. From runs the splash first so the saves load,
 * then Host.Start enters the scene directly.
 */
using Player;
using UnityEngine;
using Xunit;

[Collection ("game")]
public class ComponentTests
{
	// The splash loads the saves, then the player goes straight to the scene.
	static void From (string scene, string data)
	{
		Game.Start ("loading111", data);
		Game.Run ("wait 0.02");
		Host.Start (data, scene);
	}

	static void NoErrors () { Assert.DoesNotContain (Game.Log, l => l.Contains ("Error:")); }

	[Fact]
	public void MenuGUITextureButtonLoadsItsLevelOnReleaseAndTheDebugOverlaysPrintAndQuit ()
	{
		Game.Start ("Menu");
		Game.Run ("wait 0.5");
		string look = Game.Look ();
		Assert.Contains ("guitexture MainMenuBtn MainMenuBtn at (20,20) size 120x60", look);
		Assert.Contains ("gui label \"GetScreenRect: (left:20.00, top:20.00, width:120.00, height:60.00)\"", look);
		Assert.Contains ("gui button \"Exit\" at (200,300) size 200x50", look);
		// A tap beside the button does nothing; on it, the release loads the bike shop.
		Game.Run ("touch 200 50", "wait 0.1");
		Assert.Equal ("Menu", Application.loadedLevelName);
		// (60,50) falls inside the button's box from (20,20) to (140,80).
		Game.Run ("touch 60 50");
		Assert.True (Game.Logged ("Level loaded: ShowR"));
		NoErrors ();

		Game.Start ("Menu");
		Game.Run ("wait 0.1", "touch 300 475");
		// The Exit button quits without loading the bike shop.
		Assert.True (Game.Logged ("Quit"));
		Assert.False (Game.Logged ("Level loaded: ShowR"));
	}

	[Fact]
	public void Buy4GoesWhenAdsAreOff ()
	{
		From ("ShowR", Game.NewData ());
		Game.Run ("wait 0.1", "click Bt_naptien");
		Assert.Contains ("Buy4 [dfButton]", Game.Look ());
		string data = Game.NewData ();
		// With checkads saved as false, Buy4 must not appear in the top-up panel.
		Game.Save (data, "checkads", false);
		From ("ShowR", data);
		Game.Run ("wait 0.1", "click Bt_naptien");
		Assert.DoesNotContain ("Buy4 [dfButton]", Game.Look ());
		NoErrors ();
	}

	[Fact]
	public void APickupMissedIsPutAway30BehindTheBikeAndTheMuzzleFlashHidesOnPause ()
	{
		Game.Ride ();
		Game.Run ("wait 4.5");
		Assert.Contains ("guitexture GunButtonTexture gun_normal at (380,90) size 90x60", Game.Look ());
		// Steer well off the centre lane (the attack zone takes pickups too), past the red nitro at z 500.
		Game.Run ("tilt 0.3", "wait 1", "tilt 0");
		Transform bike = GameObject.Find ("Motorcycle").transform;
		// The bike is stepped in 0.1 s waits until it is past z 525, just beyond the nitro at z
		// 500.
		while (bike.position.z < 525f)
			Game.Run ("wait 0.1");
		Assert.Contains ("model nitrodo at (72,6,500)", Game.Look ());
		Game.Run ("wait 0.3");
		Assert.True (bike.position.z > 530f);
		// Once the bike is more than 30 beyond the missed nitro, that nitro is no longer at its
		// original place.
		Assert.DoesNotContain ("model nitrodo at (72,6,500)", Game.Look ());

		Assert.Contains ("model MuzzleFlash", Game.Look ());
		Game.Run ("click ButtonPause", "wait 0.1");
		Assert.DoesNotContain ("model MuzzleFlash", Game.Look ());
		NoErrors ();
	}
}
