/*
 * Times the splash scene: it requests an interstitial at once, shows it and removes loading-screen
 * between 6.92 and 7.12 seconds, then asks for Menu.
 */
using Xunit;
using GoogleMobileAds.Android;

[Collection ("game")]
public class SplashTests
{
	[Fact]
	public void InterstitialShowsAtSevenSecondsAndMenuIsAskedForAtEight ()
	{
		Game.Start ("loading111");
		Game.Run ("wait 0.02");
		Assert.True (Game.Logged ("Ad: interstitial requested"));
		Game.Run ("wait 6.9");
		Assert.False (Game.Logged ("Ad: interstitial shown"));
		Assert.NotNull (UnityEngine.GameObject.Find ("loading-screen"));
		Game.Run ("wait 0.2");
		Assert.Equal (1, Game.Count ("Ad: interstitial shown"));
		Assert.Null (UnityEngine.GameObject.Find ("loading-screen"));
		Game.Run ("wait 1");
		// Either log line is accepted, because the Menu level may be requested or already loaded.
		Assert.True (Game.Logged ("Level 'Menu'") || Game.Logged ("Level loaded: Menu"));
	}
}
