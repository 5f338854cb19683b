// Scene builder for the level gameplay: the ride. Six bikes (BikeControler), the chase camera
// (CameraControl, MapControl), the countdown, the in-game GUI and its scripts, the road, the map
// sections and the pickups. GameplayEnemies (enemies, traffic, police, boss) and GameplayPause
// (pause, game over, Save Me) add their parts after it.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		// The six bikes, all named Motorcycle; CameraControl keeps MotoState.state_moto's one active.
		static GameObject[] rideBikes;
		// The camera "Camera": CameraControl, MapControl and SoundClick.
		static GameObject rideCamera;
		// The DF-GUI root "GUI" (EventGUI): InGameGUI, Caught, PausePanel, ConfirmQuit, SaveMe, GameOver.
		static GameObject rideGUI;
		// "InGameGUI": the ride's buttons, labels, gauges and tutorial hints.
		static GameObject rideInGame;
		// "PausePanel", inactive: EventGUI's DF-GUI pause panel.
		static GameObject ridePause;
		// PauseScrip on "PauseControl": its views "PauseView" and "MenuView" (inactive) and its
		// gameplay view "GameView", which BackScrip's Escape shows and hides too.
		static PauseScrip ridePauseScrip;
		// The inactive "Boss" placeholder that MapControl shows and the bikes' boss points at.
		static GameObject rideBoss;
		// SaveMe on "ButtonSave" in the inactive "SaveMe" panel; GameplayEnemies sets its policeScript.
		static SaveMe rideSaveMe;
		// The inactive "GameOver" panel (GameOverScrip) every bike shows at the end of a run.
		static GameObject rideGameOver;
		// CoinInfo on "CoinInfo".
		static CoinInfo rideCoins;
		// Each bike's speed follows its speed level in InfoMotor (2 to 5): bike 1 runs at 30.
		static readonly float[] rideSpeeds = { 30f, 32f, 34f, 34f, 34f, 36f };

		static partial void GameplayEnemies ();

		static partial void GameplayPause ();

		static void Gameplay ()
		{
			// The GUI: buttons, gauges and labels the scripts find or are wired to.
			GameObject gui = rideGUI = Build.Obj ("GUI");
			EventGUI events = Build.Add<EventGUI> (gui);
			GameObject ingame = rideInGame = Build.Control<dfPanel> ("InGameGUI", gui).gameObject;
			Build.Control<dfButton> ("ButtonNitro", ingame, 10f, 650f);
			Build.Control<dfButton> ("ButtonGun", ingame, 380f, 650f);
			Build.Control<dfButton> ("ButtonPause", ingame, 420f, 10f);
			// The GUITexture faces of the nitro and gun buttons (GunButton, NitroButton).
			NitroButton nitroFace = Build.Add<NitroButton> (RideTexture ("NitroButtonTexture", 10f));
			nitroFace.normalTexture = Build.Tex ("nitro_normal");
			nitroFace.rollOverTexture = Build.Tex ("nitro_over");
			GunButton gunFace = Build.Add<GunButton> (RideTexture ("GunButtonTexture", 380f));
			gunFace.normalTexture = Build.Tex ("gun_normal");
			gunFace.rollOverTexture = Build.Tex ("gun_over");
			Build.Label ("coinlabel", ingame, "0");
			Build.Sprite ("nitro", ingame, "nitro");
			Build.Label ("met", ingame, "0");
			Score score = Build.Label ("Score", ingame, "0").gameObject.AddComponent<Score> ();
			GameObject shield = Build.Sprite ("ImageShield", ingame, "khien").gameObject;
			shield.AddComponent<Sudungkhien> ();
			Build.Label ("NumbShield", shield);
			GameObject hienthi = Build.Control<dfPanel> ("hienthi", ingame).gameObject;
			Build.Sprite ("hinhanh", hienthi);
			Build.Label ("soluong", hienthi);
			dfSprite hand = Build.Control<dfSprite> ("bantay", ingame, -100f, 680f);
			dfSprite tilt = Build.Control<dfSprite> ("nghieng", ingame, -286f, 697f);
			dfLabel guide = Build.Label ("guide", ingame);
			dfSprite popup = Build.Control<dfSprite> ("Popup", ingame, -180f, 120f);
			popup.gameObject.AddComponent<Thongbao> ();
			Build.Label ("Thongbao", popup.gameObject);
			GameObject caught = Build.Sprite ("Caught", gui, "bicanhsatbat").gameObject;

			// EventGUI's DF-GUI pause panel, and PauseScrip's own views of immediate-mode buttons
			// with its gameplay view: not InGameGUI, which its state 0 would turn back on every frame
			// over Save Me and the game over screen. GameplayPause fills them.
			ridePause = Build.Control<dfPanel> ("PausePanel", gui).gameObject;
			ridePause.SetActive (false);
			events.pausePanel = ridePause;
			events.inGameGUI = ingame;
			PauseScrip pause = ridePauseScrip = Build.Obj ("PauseControl").AddComponent<PauseScrip> ();
			pause.pauseView = Build.Obj ("PauseView");
			pause.menuView = Build.Obj ("MenuView");
			pause.myGUI = Build.Obj ("GameView");
			pause.pauseView.SetActive (false);
			pause.menuView.SetActive (false);
			BackScrip back = Build.Obj ("Back").AddComponent<BackScrip> ();
			back.menu = pause.pauseView;
			back.show = pause.myGUI;
			GameObject saveme = Build.Control<dfPanel> ("SaveMe", gui).gameObject;
			Build.Sprite ("Time", saveme);
			rideSaveMe = Build.Control<dfButton> ("ButtonSave", saveme).gameObject.AddComponent<SaveMe> ();
			rideSaveMe.costLabel = Build.Label ("Cost", saveme);
			rideSaveMe.coinnnn = Build.Sprite ("CoinSave", saveme, "coin");
			rideSaveMe.parentt = saveme;
			rideSaveMe.inGameGUI = ingame;
			saveme.SetActive (false);
			GameObject gameOver = rideGameOver = Build.Control<dfPanel> ("GameOver", gui).gameObject;
			GameOverScrip over = gameOver.AddComponent<GameOverScrip> ();
			over.inGameGUI = ingame;
			over.gameOverGUI = gameOver;
			over.newScore = Build.Label ("NewScore", gameOver);
			over.newHScore = Build.Label ("NewHScore", gameOver);
			over.newDist = Build.Label ("NewDist", gameOver);
			over.newCoin = Build.Label ("NewCoin", gameOver);
			over.newKill = Build.Label ("NewKill", gameOver);
			over.diemm = score;
			gameOver.SetActive (false);

			// The road under the lanes (x 61.5 to 83, a little wider), its top at y 0, and the
			// object the tutorial puts 85 ahead as the first target.
			GameObject road = Build.Obj ("Road", (Transform)null, 72.25f, -0.5f, 100000f);
			road.tag = "road";
			Build.Box (road, Vector3.zero, new Vector3 (25f, 1f, 200200f));
			GameObject taxiguide = Build.Obj ("taxiguide", (Transform)null, 72f, 0.56f, -500f);
			rideBoss = Build.Obj ("Boss", (Transform)null, 72f, 1.64f, 0f);
			rideBoss.SetActive (false);

			rideBikes = new GameObject[6];
			for (int i = 0; i < 6; i++) {
				BikeControler bike = RideBike (i);
				bike.hienthi = hienthi;
				bike.bantay = hand;
				bike.nghieng = tilt;
				bike.guide = guide;
				bike.taxiguide = taxiguide.transform;
				bike.bg_bicanhsatbat = caught;
				bike.GameOver = gameOver;
				bike.boss = rideBoss.transform;
				bike.pausescrip = pause;
				rideBikes [i] = bike.gameObject;
			}

			// The camera circles during the countdown, then chases; the map goes along with it.
			GameObject cam = rideCamera = Build.Obj ("Camera", (Transform)null, 72f, 8.14f, -15f);
			cam.tag = "MainCamera";
			Build.Add<Camera> (cam);
			Build.Add<AudioSource> (cam);
			Build.Add<SoundClick> (cam).sound_click = Build.Clip ("click");
			CameraControl follow = Build.Add<CameraControl> (cam);
			RideMap (Build.Add<MapControl> (cam));

			DemSo count = Build.Add<DemSo> (Build.Obj ("DemSo"));
			count.so1 = Build.Tex ("1");
			count.so2 = Build.Tex ("2");
			count.so3 = Build.Tex ("3");
			CoinInfo coins = rideCoins = Build.Add<CoinInfo> (Build.Obj ("CoinInfo"));
			coins.font = new Font ("font");
			coins.kill = Build.Tex ("kill");
			coins.coinFly = Build.Tex ("coin", 24, 24);
			coins.saveme = saveme;
			score.coininfo = coins;
			rideSaveMe.coininfo = coins;
			NitroBot nitro = Build.Add<NitroBot> (Build.Obj ("NitroBot"));
			nitro.nitrotrang = Build.Tex ("nitrotrang", 52, 120);
			SpeedOmeter meter = Build.Add<SpeedOmeter> (Build.Obj ("SpeedOmeter"));
			meter.needle = Build.Tex ("needle", 16, 120);
			BloodScrip blood = Build.Add<BloodScrip> (Build.Obj ("Blood"));
			blood.blood = Build.Tex ("blood", 480, 800);
			Build.Obj ("Admob").AddComponent<AdmobControl> ();
			Build.Obj ("Buiduong").AddComponent<BuiduongControl> ();

			GameObject[] m = rideBikes;
			follow.moto1 = nitro.moto1 = meter.moto1 = score.moto1 = m [0];
			follow.moto2 = nitro.moto2 = meter.moto2 = score.moto2 = m [1];
			follow.moto3 = nitro.moto3 = meter.moto3 = score.moto3 = m [2];
			follow.moto4 = nitro.moto4 = meter.moto4 = score.moto4 = m [3];
			follow.moto5 = nitro.moto5 = meter.moto5 = score.moto5 = m [4];
			follow.moto6 = nitro.moto6 = meter.moto6 = score.moto6 = m [5];
			foreach (GameObject b in m) {
				BikeControler bike = b.GetComponent<BikeControler> ();
				bike.cameracontrol = follow;
				bike.bloodscrip = blood;
				bike.coininfo = coins;
				bike.nitrobot = nitro;
			}

			GameplayEnemies ();
			GameplayPause ();
		}

		// A bike with its rider, kept upright, at y 1.64: its box runs from the road top (y 0) to 2
		// above it. The scripts on it bring their AudioSource.
		static GameObject RiderBody (string name, string tag, float x, float z)
		{
			GameObject go = Build.Model (name, null, x, 1.64f, z);
			go.tag = tag;
			Build.Add<Rigidbody> (go).constraints = RigidbodyConstraints.FreezeRotation;
			Build.Box (go, new Vector3 (0f, -0.64f, 0f), new Vector3 (1f, 2f, 2.4f));
			return go;
		}

		// One bike: body, rider and weapon models, wheels, points, effects, attack zone, sounds.
		static BikeControler RideBike (int index)
		{
			GameObject go = RiderBody ("Motorcycle", "moto", 72f, 0f);
			BikeControler bike = Build.Add<BikeControler> (go);
			bike.speed_run = rideSpeeds [index];

			GameObject rider = bike.nhanvat = Build.Obj ("nhanvat", go, 0f, 1.2f, -0.3f);
			Build.Add<Animation> (rider);
			bike.nvsong = Build.Obj ("nvsong", Build.Obj ("nhanvatsong", rider, 0.003f, -1.207538f, -0.6422979f));
			bike.nvchet = Build.Obj ("nvchet", rider, 0.01681543f, 2.9633389f, 0.0113649f);
			bike.chetObject = Build.Prefab (Build.Obj ("nvchet"));
			GameObject sung = bike.sung = Build.Obj ("sung", rider);
			GameObject left = bike.gaytrai = Build.Obj ("gaytrai", rider);
			GameObject right = bike.gayphai = Build.Obj ("gayphai", rider);
			Build.Set (bike, "_trailL", Build.Add<MeleeWeaponTrail> (left));
			Build.Set (bike, "_trailR", Build.Add<MeleeWeaponTrail> (right));
			// The equipped weapon's model shows (Vukhi): guns in the gun, melee ones in the bat hand.
			Vukhi models = Build.Add<Vukhi> (rider);
			models.sung1 = Build.Obj ("sung1", sung);
			models.sung2 = Build.Obj ("sung2", sung);
			models.sung3 = Build.Obj ("sung3", sung);
			models.sung4 = Build.Obj ("sung4", sung);
			models.gay = Build.Obj ("gay", right);
			models.ruu = Build.Obj ("ruu", right);
			models.bua = Build.Obj ("bua", right);
			models.kiem = Build.Obj ("kiem", right);

			bike.wheelN = Build.Obj ("wheelN", go, 0f, -1.2f, 1f).transform;
			bike.wheelB = Build.Obj ("wheelB", go, 0f, -1.2f, -1f).transform;
			bike.head = Build.Obj ("head", go, 0f, 0f, 1.2f).transform;
			bike.body = Build.Obj ("body", go).transform;
			bike.tail = Build.Obj ("tail", go, 0f, 0f, -1.2f).transform;
			bike.left = Build.Obj ("left", go, -0.5f, 0f, 0f).transform;
			bike.right = Build.Obj ("right", go, 0.5f, 0f, 0f).transform;
			bike.psbullet = Build.Obj ("psbullet", go, 0.5f, 0.5f, 1.5f).transform;
			bike.positionEffectNitro = Build.Obj ("positionEffectNitro", go, 0f, 0f, -1f).transform;
			Build.Add<MuzzleFlashAnimate> (RideModel ("MuzzleFlash", bike.psbullet.gameObject, 0f));
			// The wind cutter in front of the rider, its alpha flickering (WinCutter).
			GameObject cutter = RideModel ("WinCutter", go, 1.5f);
			Build.Add<WinCutter> (cutter).meshRenderer = cutter.GetComponent<MeshRenderer> ();

			// The gun's bullet flies 300 a second and leaves a spark where it ends.
			GameObject bullet = Build.Obj ("Bullet");
			bullet.tag = "bullet";
			Build.Box (bullet, Vector3.zero, new Vector3 (0.3f, 0.3f, 1f), true);
			Build.Add<BulletControl> (bullet).efBullet = RideEffect ("BulletSpark");
			bike.bullet = Build.Prefab (bullet);
			bike.hieuuungannitrodo = RideEffect ("AnNitroDo");
			bike.hieuuungannitroxanh = RideEffect ("AnNitroXanh");
			bike.hieuungansung = RideEffect ("AnSung");

			bike.effect_cophai = Build.Obj ("SparkRight", go, 0.5f, -1f, 0f);
			bike.effect_cotrai = Build.Obj ("SparkLeft", go, -0.5f, -1f, 0f);
			bike.hieuung_chayxe = Build.Obj ("Trail", go);
			bike.hieuungnoxe = Build.Obj ("Explosion", go);
			bike.hieuungnitro = Build.Obj ("NitroFlame", go, 0f, 0f, -1.2f);
			bike.hieuungkhoi = Build.Obj ("Exhaust", go, 0f, 0f, -1.2f);
			bike.hieuung_baove = Build.Obj ("Shield", go);
			bike.hieuung_baove.SetActive (false);
			// The melee attack zone in front and beside the bike.
			GameObject zone = Build.Obj ("AttackZone", go, 0f, 0f, 1f);
			zone.tag = "phamvitatancong";
			Build.Box (zone, Vector3.zero, new Vector3 (5f, 2f, 4f), true);

			bike.sound_shot = Build.Clip ("shot");
			bike.sound_gay = Build.Clip ("gay");
			bike.sound_nguoidie = Build.Clip ("nguoidie");
			bike.sound_netbo = Build.Clip ("netbo");
			bike.sound_vavaovatcan = Build.Clip ("vavaovatcan");
			bike.sound_nvchet = Build.Clip ("nvchet");
			bike.sound_xeno = Build.Clip ("xeno");
			bike.sound_item = Build.Clip ("item");
			bike.nitro = Build.Clip ("nitro");
			bike.sound_oto_no = Build.Clip ("oto_no");
			return bike;
		}

		// A GUITexture of 90x60 at screen pixels x, 90 (origin bottom left): scale 0, so its rect is the inset.
		static GameObject RideTexture (string name, float x)
		{
			GameObject go = Build.Obj (name);
			go.transform.localScale = Vector3.zero;
			Build.Add<GUITexture> (go).pixelInset = new Rect (x, 90f, 90f, 60f);
			return go;
		}

		// A placeholder model with its own material, z ahead of its parent.
		static GameObject RideModel (string name, GameObject parent, float z)
		{
			GameObject go = Build.Model (name, parent, 0f, 0f, z);
			go.renderer.sharedMaterial = new Material (name);
			return go;
		}

		// A short-lived effect prefab.
		static GameObject RideEffect (string name)
		{
			GameObject effect = Build.Obj (name);
			Build.Add<EffectTankFireControl> (effect);
			return Build.Prefab (effect);
		}

		// A pickup: a trigger box with its tag, tall enough to reach a bike on the road below it.
		static GameObject RidePickup (string name, string tag, GameObject parent, Vector3 at, float height)
		{
			GameObject item = Build.Model (name, parent, at.x, at.y, at.z);
			item.tag = tag;
			Build.Box (item, Vector3.zero, new Vector3 (2.5f, height, 2.5f), true);
			if (tag == "coin")
				Build.Add<CoinControl> (item);
			else if (tag == "sung" || tag == "gay")
				Build.Add<ItemControl> (item);
			else
				Build.Add<NitroControl> (item);
			return item;
		}

		// A group of coins: count coins a step apart.
		static GameObject RideCoins (string name, int count, Vector3 step)
		{
			GameObject group = Build.Obj (name);
			for (int i = 0; i < count; i++)
				RidePickup ("coin", "coin", group, step * i, 1.5f);
			return Build.Prefab (group);
		}

		// MapControl: four sections of 4000 (the first holds a row of coins and a red nitro on the
		// centre lane), the backdrop, its materials, the lap objects and the pickup prefabs.
		static void RideMap (MapControl map)
		{
			map.boss = rideBoss;
			map.map1 = Build.Obj ("map1");
			map.map2 = Build.Obj ("map2", (Transform)null, 0f, 0f, 4000f);
			map.map3 = Build.Obj ("map3", (Transform)null, 0f, 0f, 8000f);
			map.map4 = Build.Obj ("map4", (Transform)null, 0f, 0f, 12000f);
			for (int i = 0; i < 5; i++)
				RidePickup ("coin", "coin", map.map1, new Vector3 (72f, 1.64f, 150f + 10f * i), 1.5f);
			RidePickup ("nitrodo", "nitrodo", map.map1, new Vector3 (72f, 6f, 500f), 10f);
			map.bg = Build.Model ("bg");
			map.bg_rung = new Material ("bg_rung");
			map.bg_thanhpho = new Material ("bg_thanhpho");
			map.bg_samac = new Material ("bg_samac");
			map.bg_bien = new Material ("bg_bien");
			map.race_vong1 = Build.Obj ("race_vong1");
			map.race_vong2 = Build.Obj ("race_vong2");
			map.race_vong3 = Build.Obj ("race_vong3");
			map.race_vong4 = Build.Obj ("race_vong4");
			map.coin_vong = RideCoins ("coin_vong", 8, new Vector3 (0f, 0f, 3f));
			map.coin_thang = RideCoins ("coin_thang", 5, new Vector3 (0f, 0f, 5f));
			map.coin_ngang = RideCoins ("coin_ngang", 5, new Vector3 (2f, 0f, 0f));
			map.nitrodo = Build.Prefab (RidePickup ("nitrodo", "nitrodo", null, Vector3.zero, 10f));
			map.nitroxanh = Build.Prefab (RidePickup ("nitroxanh", "nitroxanh", null, Vector3.zero, 10f));
			map.sung = Build.Prefab (RidePickup ("sung", "sung", null, Vector3.zero, 6f));
			map.gay = Build.Prefab (RidePickup ("gay", "gay", null, Vector3.zero, 6f));
		}
	}
}
