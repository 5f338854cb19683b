using Player;
using UnityEngine;
using Xunit;

[Collection ("game")]
public class EnemyTests
{
	static BikeControler Rider { get { return Game.Bike.GetComponent<BikeControler> (); } }

	static CoinInfo Coins { get { return Game.Find<CoinInfo> ("CoinInfo"); } }

	// Puts the bike at x, z (on the road), keeping its height.
	static void Put (float x, float z) { Game.Bike.position = new Vector3 (x, Game.Bike.position.y, z); }

	// Puts a live biker of CallEnemy beside the bike, dx to its side and dz along, riding with it.
	static MotorEnemyScrip Beside (float dx, float dz)
	{
		MotorEnemyScrip biker = Object.FindObjectOfType (typeof (MotorEnemyScrip)) as MotorEnemyScrip;
		biker.transform.position = Game.Bike.position + new Vector3 (dx, 0f, dz);
		biker.speed = 30f;
		return biker;
	}

	[Fact]
	public void BulletsKillABikerAndATaxiInTheirPathThenTheBatTakesOver ()
	{
		Game.Ride ();
		// The biker ahead on the centre lane, in the gun's line.
		Game.Run ("wait 4.5", "down ButtonGun", "wait 0.5");
		Assert.Equal (1, Coins.hit);
		Assert.Equal (2, MotoState.kill);
		Assert.Equal ("x4", Game.Text ("soluong"));
		Assert.Contains ("model Explosion(Clone)", Game.Look ());
		// The kill badge and count show, then go.
		Assert.Contains ("gui texture kill at (128,218) size 64x64", Game.Look ());
		Assert.Contains ("gui label \"1\"", Game.Look ());
		Game.Run ("wait 1.5");
		Assert.DoesNotContain ("gui label \"1\"", Game.Look ());
		// In the right lane, a biker from behind, then the slow traffic taxi: two bullets of 50
		// for its 75 hp.
		Game.Run ("wait 2");
		Put (GameObject.Find ("Quanlyxeco/Taxi").transform.position.x - 0.5f, Game.Bike.position.z);
		Game.Run ("down ButtonGun", "wait 0.4", "down ButtonGun", "wait 0.4");
		Assert.Equal (2, Coins.hit);
		Assert.NotNull (GameObject.Find ("Quanlyxeco/Taxi"));
		Game.Run ("down ButtonGun", "wait 0.6");
		Assert.Null (GameObject.Find ("Quanlyxeco/Taxi"));
		Assert.Equal (3, Coins.hit);
		Assert.Equal ("x1", Game.Text ("soluong"));
		// The last bullet, then the bat with its four swings.
		Game.Run ("down ButtonGun", "wait 0.4");
		Assert.Equal ("x4", Game.Text ("soluong"));
		Assert.Equal ("icongay", Game.Find<dfSprite> ("hinhanh").SpriteName);
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void ObstaclesAndTrafficAppearAheadGoBehindHurtAndACarHitEndsTheRun ()
	{
		Game.Ride ();
		// CallEnemy spawns what is within 500 once play starts; Quanlyxeco's taxi at 300 waits
		// until the bike is within 100, and goes off 5 behind it.
		Game.Run ("wait 3");
		Assert.DoesNotContain ("model Taxi(Clone)", Game.Look ());
		Game.Run ("wait 1");
		Assert.Contains ("model Taxi(Clone)", Game.Look ());
		Assert.Null (GameObject.Find ("Quanlyxeco/Taxi"));
		Game.Run ("wait 4");
		Assert.True (GameObject.Find ("Quanlyxeco/Taxi").transform.position.z - Game.Bike.position.z < 100f);
		Game.Run ("wait 11");
		Assert.Null (GameObject.Find ("Quanlyxeco/Taxi"));
		// A barrier on the left lane at 855 costs 20 hp and stops the bike.
		Put (62.6f, 830f);
		Game.Run ("wait 1.2");
		Assert.Equal (80f, Rider.hp);
		Assert.True (Game.Bike.position.z < 855f);
		// Into the back of the slower Humer at 1194: the run is over.
		Transform humer = GameObject.Find ("Humer(Clone)").transform;
		Put (humer.position.x, humer.position.z - 15f);
		Game.Run ("wait 5");
		Assert.Equal (GameOverScrip.GAME_OVER, GameOverScrip.state);
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void ABikerBesideSlowsTheBikeAndItsSwingCostsTwentyAfterFourTenths ()
	{
		Game.Ride ();
		Game.Run ("wait 5");
		// Its head level with the bike, 1.5 to the right: it swings, and 0.4 s later it costs 20.
		MotorEnemyScrip biker = Beside (1.5f, -1.2f);
		Game.Run ("wait 0.1");
		Assert.Equal ("danhgaytrai", biker.nhanvat.animation.clip);
		Assert.Equal (100f, Rider.hp);
		Game.Run ("wait 0.4");
		Assert.Equal (80f, Rider.hp);
		Assert.Contains ("texture blood at (0,0) size 480x800 alpha 0.", Game.Look ());
		Assert.DoesNotContain ("alpha 0.00", Game.Look ());
		// Against the bike: slowed towards 20.
		Beside (1f, 0f);
		Game.Run ("wait 0.3");
		Assert.True (Game.Bike.rigidbody.velocity.z < 25f);
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void ThePoliceRidesAlongSitsOutChasesAndAStrikeCatchesTheBike ()
	{
		Game.Ride ();
		Game.Run ("wait 6");
		Transform cop = GameObject.Find ("Police").transform;
		Assert.InRange (Game.Bike.position.z - cop.position.z, 4f, 8f);
		Game.Run ("wait 8");
		Assert.True (Game.Bike.position.z - cop.position.z > 100f);
		Game.Run ("wait 10");
		Assert.InRange (Game.Bike.position.z - cop.position.z, 0f, 5f);
		Assert.InRange (Mathf.Abs (Game.Bike.position.x - cop.position.x), 0f, 3f);
		Game.Run ("wait 3.5");
		Assert.Equal (GameOverScrip.GAME_PLAY, GameOverScrip.state);
		Game.Run ("wait 1.5");
		Assert.Contains ("danhgaytrai", cop.Find ("nhanvat").animation.played);
		// The strike ends the run 2.5 s after it starts.
		Assert.Equal (GameOverScrip.GAME_PLAY, GameOverScrip.state);
		Game.Run ("wait 2.5");
		Assert.Equal (GameOverScrip.GAME_CATCH, GameOverScrip.state);
		Game.Run ("wait 7");
		Assert.NotNull (GameObject.Find ("GameOver"));
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void ThePoliceOvertakingTheBikeAlongsideStrikesOnlyAfterAFreshTimer ()
	{
		Game.Ride ();
		// Alongside for 4.5 s of the 5 before his strike, then the bike drops 10 behind him.
		Game.Run ("wait 27.5");
		Put (Game.Bike.position.x, GameObject.Find ("Police").transform.position.z - 10f);
		Game.Run ("wait 3");
		Assert.Equal (GameOverScrip.GAME_PLAY, GameOverScrip.state);
		Assert.DoesNotContain ("danhgay", GameObject.Find ("Police/nhanvat").animation.clip);
	}

	[Fact]
	public void TheBossRushesSlashesShootsFiresItsLaserAndDiesToBulletsAndHits ()
	{
		Game.Ride ();
		Game.Run ("wait 4");
		// The boss alone: the road's obstacles stay off.
		GameObject.Find ("CallEnemy").SetActive (false);
		Put (72f, 15450f);
		Game.Run ("wait 2.5");
		GameObject boss = GameObject.Find ("Boss");
		Assert.True (CallEnemy.isBoss);
		Assert.Null (GameObject.Find ("Police"));
		Assert.Contains ("model BossWarning", Game.Look ());
		Game.Run ("wait 3.5");
		Assert.Equal ("ChemTrai", boss.animation.clip);
		Assert.InRange (boss.transform.position.z - Game.Bike.position.z, 5f, 12f);
		Game.Run ("wait 8.5");
		Assert.Equal ("BanSung", boss.animation.clip);
		Assert.NotNull (GameObject.Find ("Boss/MuzzleFlash"));
		Assert.Equal (95f, Rider.hp);
		Game.Run ("wait 18");
		Assert.NotNull (GameObject.Find ("Boss/Laser"));
		Assert.True (Rider.hp < 80f);
		// A bullet hits it, a kill each; Boss.Hit finishes it.
		Put (74.5f, Game.Bike.position.z);
		Game.Run ("down ButtonGun", "wait 0.2");
		Assert.Equal (1, MotoState.kill);
		Boss.Hit (1000);
		Game.Run ("wait 0.1");
		Assert.False (CallEnemy.isBoss);
		Assert.Contains ("model Explosion(Clone)", Game.Look ());
		Game.Run ("wait 4");
		Assert.Null (GameObject.Find ("Boss"));
		// Back at the next window, it rushes in without its laser.
		Put (72f, 31450f);
		Game.Run ("wait 2.5");
		Assert.NotNull (GameObject.Find ("Boss"));
		Assert.Null (GameObject.Find ("Boss/Laser"));
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void MeleeHurtsByTheWeaponOrFourByHandAndAGunPickupAddsALoad ()
	{
		string data = Game.NewData ();
		Game.Save (data, "caivklanh", 3);
		Game.Ride (data);
		// The bullets spent, the third bat (15 a swing, six swings) fells a biker's 10 hp at once.
		Game.Run ("wait 4.5");
		for (int i = 0; i < 5; i++)
			Game.Run ("down ButtonGun", "wait 0.4");
		Assert.Equal ("x6", Game.Text ("soluong"));
		int hits = Coins.hit;
		Beside (2f, 0.5f);
		Game.Run ("down ButtonGun", "wait 0.6");
		Assert.Equal (hits + 1, Coins.hit);
		// The swings spent, bare hands: kicks of 4 take three to fell the next one.
		for (int i = 0; i < 5; i++)
			Game.Run ("down ButtonGun", "wait 0.4");
		Game.Run ("wait 0.4");
		Assert.Null (GameObject.Find ("hienthi"));
		MotorEnemyScrip biker = Beside (2f, 0.5f);
		for (int i = 0; i < 3; i++) {
			Assert.Equal (hits + 1, Coins.hit);
			biker.transform.position = Game.Bike.position + new Vector3 (2f, 0f, 0.5f);
			Game.Run ("down ButtonGun", "wait 0.7");
		}
		Assert.Equal (hits + 2, Coins.hit);
		// Through the gun pickup at 394.5 (MapControl's first, right lane): a load of 5, the gun back.
		Game.Run ("wait 1.7");
		Put (GameObject.Find ("sung(Clone)").transform.position.x, Game.Bike.position.z);
		Game.Run ("wait 0.6");
		Put (72f, Game.Bike.position.z);
		Game.Run ("wait 0.1");
		Assert.Equal ("x5", Game.Text ("soluong"));
		Assert.Equal ("13798200-bullet-icon", Game.Find<dfSprite> ("hinhanh").SpriteName);
		Assert.Null (GameObject.Find ("sung(Clone)"));
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void TrafficPassedReappearsAheadAndABikerAlongsideSoundsTheWarning ()
	{
		Game.Ride (null, true);
		// All three of Quanlyxeco's children on, its biker held beside the bike: the warning
		// sounds after 0.3 s, and stops when it drops back.
		Game.Run ("wait 4");
		Put (72f, 280f);
		Game.Run ("wait 0.1");
		Put (72f, 330f);
		Game.Run ("wait 0.1");
		AudioSource warning = Game.Find<AudioSource> ("Quanlyxeco");
		MotorEnemyScrip biker = Beside (2f, 0.5f);
		Game.Run ("wait 0.2");
		Assert.False (warning.isPlaying);
		Game.Run ("wait 0.2");
		Assert.True (warning.isPlaying);
		biker.transform.position -= new Vector3 (0f, 0f, 300f);
		Game.Run ("wait 0.1");
		Assert.False (warning.isPlaying);
		// Once all are passed, each goes 300 ahead of the bike from where it first stood.
		Put (72f, 480f);
		Game.Run ("wait 0.1");
		Transform taxi = GameObject.Find ("Quanlyxeco").transform.Find ("Taxi");
		Assert.InRange (taxi.position.z, 1079f, 1082f);
		Assert.False (Game.Logged ("Failed to call"));
		Put (72f, 1000f);
		Game.Run ("wait 0.1");
		Assert.Contains ("model Taxi at (", Game.Look ());
		Assert.False (Game.Logged ("Error:"));
	}

	[Fact]
	public void ATaxiSettledInItsLeftLaneWithASlopeAheadCrossesToItsRightLane ()
	{
		Game.Ride (null, true);
		Game.Run ("wait 4");
		Put (72f, 280f);
		Game.Run ("wait 0.5");
		Transform taxi = GameObject.Find ("Quanlyxeco/Taxi").transform;
		Assert.Equal (78f, taxi.position.x);
		GameObject slope = Build.Obj ("slope", (Transform)null, 78f, 1.1f, taxi.position.z + 30f);
		slope.tag = "slope";
		Build.Box (slope, Vector3.zero, new Vector3 (3f, 3f, 2f));
		Game.Run ("wait 0.5");
		Assert.Equal (81f, taxi.position.x);
		Assert.False (Game.Logged ("Error:"));
	}
}
