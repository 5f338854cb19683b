// Scene builder for the level gameplay, its enemies and road part: CallEnemy's ten obstacle
// prefabs (cars, the container, bikers, barriers and dapmat obstacles), Quanlyxeco's recycled
// traffic, the police rider and the boss's parts. Models are placeholders with a MeshRenderer, so
// `look` lists them.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static partial void GameplayEnemies ()
		{
			GameObject fire = EnemyEffect ("Explosion"), spark = EnemyEffect ("HitSpark");

			// CallEnemy: type n is enemies [n - 1]. Its queue puts types 5 and 7 to 10 above the
			// lanes (bikers, which drop onto the road), type 1 high up (the container, dropped),
			// types 2 and 3 low (cars, their bodies raised to rest on the road), type 4 at 1.2
			// (dapmat) and type 6 in rows across the road (barriers). Cars keep to 20, slower than
			// the bike, so it overtakes them.
			GameObject caller = Build.Obj ("CallEnemy");
			Build.Add<CallEnemy> (caller).enemies = new GameObject[] {
				Build.Prefab (EnemyContainer (fire, spark)),
				Build.Prefab (EnemyCar ("Taxi", 2.5f, new Vector3 (2f, 2.4f, 5f), 65f, 79f, fire, spark)),
				Build.Prefab (EnemyCar ("Humer", 2.12f, new Vector3 (2.4f, 2.6f, 5.2f), 65f, 79f, fire, spark)),
				Build.Prefab (EnemyDapmat ()),
				Build.Prefab (EnemyBiker ("Biker1", fire, spark)),
				Build.Prefab (EnemyBarrier ()),
				Build.Prefab (EnemyBiker ("Biker2", fire, spark)),
				Build.Prefab (EnemyBiker ("Biker3", fire, spark)),
				Build.Prefab (EnemyBiker ("Biker4", fire, spark)),
				Build.Prefab (EnemyBiker ("Biker5", fire, spark))
			};

			// Quanlyxeco's traffic, off until the bike is within 100: slow cars keeping to the
			// side lanes and a biker on the centre lane, each moved ahead by SetVitri once all
			// are passed.
			GameObject traffic = Build.Obj ("Quanlyxeco");
			Build.Add<AudioSource> (traffic).clip = Build.Clip ("warning");
			Build.Add<Quanlyxeco> (traffic);
			TrafficCar (EnemyCar ("Taxi", 2.5f, new Vector3 (2f, 2.4f, 5f), 78f, 81f, fire, spark), traffic, 79f, -1.4f, 300f);
			TrafficCar (EnemyCar ("Humer", 2.12f, new Vector3 (2.4f, 2.6f, 5.2f), 63.5f, 66f, fire, spark), traffic, 65f, -0.82f, 420f);
			GameObject biker = EnemyBiker ("Biker", fire, spark);
			biker.transform.parent = traffic.transform;
			biker.transform.position = new Vector3 (72f, 2.8f, 360f);
			biker.SetActive (false);

			// The police rider starts behind the bike, on the right.
			GameObject police = RiderBody ("Police", "police", 75f, -10f);
			PoliceScrip cop = Build.Add<PoliceScrip> (police);
			cop.WN = Build.Obj ("WN", police, 0f, -1.2f, 1f).transform;
			cop.WB = Build.Obj ("WB", police, 0f, -1.2f, -1f).transform;
			cop.head = Build.Obj ("head", police, 0f, 0f, 1.2f).transform;
			cop.body = Build.Obj ("body", police).transform;
			cop.tail = Build.Obj ("tail", police, 0f, 0f, -1.2f).transform;
			cop.nhanvat = Build.Obj ("nhanvat", police, 0f, 1.2f, -0.3f);
			Build.Add<Animation> (cop.nhanvat);
			cop.gayL = Build.Obj ("gayL", cop.nhanvat);
			cop.gayR = Build.Obj ("gayR", cop.nhanvat);
			cop.coi = Build.Clip ("coi");
			cop.sound_DeadByStick = Build.Clip ("deadbystick");
			cop.coinInfoFind = rideCoins;
			cop.explosion = fire;
			cop.moto1 = rideBikes [0];
			cop.moto2 = rideBikes [1];
			cop.moto3 = rideBikes [2];
			cop.moto4 = rideBikes [3];
			cop.moto5 = rideBikes [4];
			cop.moto6 = rideBikes [5];
			rideSaveMe.policeScript = cop;

			// The boss: kinematic, a trigger for bullets, its slash and gun animations, and its
			// parts, off until shown.
			GameObject boss = rideBoss;
			Build.Add<MeshRenderer> (boss);
			Build.Add<Rigidbody> (boss).isKinematic = true;
			Build.Box (boss, new Vector3 (0f, 0.5f, 0f), new Vector3 (1.5f, 3f, 5f), true);
			Build.Add<Animation> (boss);
			Boss b = Build.Add<Boss> (boss);
			b.wheelF = Build.Obj ("wheelF", boss, 0f, -1f, 1.2f).transform;
			b.wheelB = Build.Obj ("wheelB", boss, 0f, -1f, -1.2f).transform;
			b.enemyCreator = caller;
			b.police = police;
			b.nitro = EnemyPart ("BossNitro", boss, 0f, 0f, -1.6f, false);
			b.laser = EnemyPart ("Laser", boss, 0f, 0f, -50f, false);
			b.muzzleFlash = EnemyPart ("MuzzleFlash", boss, 0f, 0.5f, -1.6f, false);
			Build.Add<MuzzleFlashAnimate> (b.muzzleFlash);
			b.blood = EnemyPart ("BossBlood", boss, 0f, 1f, 0f, false);
			b.warning = EnemyPart ("BossWarning", boss, 0f, 4f, 0f, true);
			b.explosion = fire;
		}

		// A placeholder part with a renderer, on or off.
		static GameObject EnemyPart (string name, GameObject parent, float x, float y, float z, bool on)
		{
			GameObject part = Build.Model (name, parent, x, y, z);
			part.SetActive (on);
			return part;
		}

		// A visible effect prefab that removes itself.
		static GameObject EnemyEffect (string name)
		{
			GameObject effect = RideEffect (name);
			Build.Add<MeshRenderer> (effect);
			return effect;
		}

		// A biker (tag motorAI): body like the player's bike, points, rider with its two sticks, the
		// warning sign and its attack zone (tag phamvidichtancong) beside it.
		static GameObject EnemyBiker (string name, GameObject fire, GameObject spark)
		{
			GameObject go = RiderBody (name, "motorAI", 0f, 0f);
			MotorEnemyScrip ai = Build.Add<MotorEnemyScrip> (go);
			ai.wheelN = Build.Obj ("wheelN", go, 0f, -1.2f, 1f).transform;
			ai.wheelB = Build.Obj ("wheelB", go, 0f, -1.2f, -1f).transform;
			ai.head = Build.Obj ("head", go, 0f, 0f, 1.2f).transform;
			ai.body = Build.Obj ("body", go).transform;
			ai.tail = Build.Obj ("tail", go, 0f, 0f, -1.2f).transform;
			ai.leftPosition = Build.Obj ("leftPosition", go, -0.5f, 0f, 1.2f).transform;
			ai.centerPosition = Build.Obj ("centerPosition", go, 0f, 0f, 1.2f).transform;
			ai.rightPosition = Build.Obj ("rightPosition", go, 0.5f, 0f, 1.2f).transform;
			ai.nhanvat = Build.Obj ("nhanvat", go, 0f, 1.2f, -0.3f);
			Build.Add<Animation> (ai.nhanvat);
			ai.gayL = Build.Obj ("gayL", ai.nhanvat);
			ai.gayR = Build.Obj ("gayR", ai.nhanvat);
			ai.warning = EnemyPart ("warning", go, 0f, 3f, 0f, false);
			ai.explosion = fire;
			ai.hieuungno = spark;
			ai.sound_DeadByStick = Build.Clip ("deadbystick");
			GameObject zone = Build.Obj ("EnemyZone", go);
			zone.tag = "phamvidichtancong";
			Build.Box (zone, Vector3.zero, new Vector3 (3f, 2f, 5f), true);
			return go;
		}

		// A car (TaxiScrip, tag enemy) switching between two lanes; its body is raised by lift
		// above its pivot, which sits below the road.
		static GameObject EnemyCar (string name, float lift, Vector3 size, float left, float right, GameObject fire, GameObject spark)
		{
			GameObject go = Build.Model (name);
			go.tag = "enemy";
			Build.Add<Rigidbody> (go);
			Build.Box (go, new Vector3 (0f, lift, 0f), size);
			TaxiScrip car = Build.Add<TaxiScrip> (go);
			car.speed = 20f;
			float y = lift - size.y / 2f, z = size.z / 2f - 0.8f;
			car.wheelBL = Build.Obj ("wheelBL", go, -0.9f, y, -z).transform;
			car.wheelBR = Build.Obj ("wheelBR", go, 0.9f, y, -z).transform;
			car.wheelNL = Build.Obj ("wheelNL", go, -0.9f, y, z).transform;
			car.wheelNR = Build.Obj ("wheelNR", go, 0.9f, y, z).transform;
			car.centerCheck = Build.Obj ("centerCheck", go, 0f, lift, size.z / 2f).transform;
			car.leftCheck = Build.Obj ("leftCheck", go, -size.x / 2f, lift, size.z / 2f).transform;
			car.rightCheck = Build.Obj ("rightCheck", go, size.x / 2f, lift, size.z / 2f).transform;
			car.denphai = EnemyPart ("denphai", go, 0.9f, lift, -size.z / 2f, true);
			car.dentrai = EnemyPart ("dentrai", go, -0.9f, lift, -size.z / 2f, true);
			car.x_gioihan_trai = left;
			car.x_gioihan_phai = right;
			car.explosion = fire;
			car.hieuungno = spark;
			return go;
		}

		// One of Quanlyxeco's cars, off until the bike comes near.
		static void TrafficCar (GameObject car, GameObject traffic, float x, float y, float z)
		{
			car.transform.parent = traffic.transform;
			car.transform.position = new Vector3 (x, y, z);
			car.SetActive (false);
		}

		// The container (TankScrip, tag enemy): a long, tall body that drops onto the road.
		static GameObject EnemyContainer (GameObject fire, GameObject spark)
		{
			GameObject go = Build.Model ("Container");
			go.tag = "enemy";
			Build.Add<Rigidbody> (go);
			Build.Box (go, Vector3.zero, new Vector3 (2.6f, 3f, 8f));
			TankScrip tank = Build.Add<TankScrip> (go);
			tank.speed = 20f;
			tank.NR = Build.Obj ("NR", go, 1.1f, -1.5f, 3f).transform;
			tank.NL = Build.Obj ("NL", go, -1.1f, -1.5f, 3f).transform;
			tank.BR = Build.Obj ("BR", go, 1.1f, -1.5f, -3f).transform;
			tank.BL = Build.Obj ("BL", go, -1.1f, -1.5f, -3f).transform;
			tank.centerCheck = Build.Obj ("centerCheck", go, 0f, 0f, 4f).transform;
			tank.leftCheck = Build.Obj ("leftCheck", go, -1.3f, 0f, 4f).transform;
			tank.rightCheck = Build.Obj ("rightCheck", go, 1.3f, 0f, 4f).transform;
			tank.explosion = fire;
			tank.hieuungno = spark;
			return go;
		}

		// A barrier (TestBarrier): its body falls onto the road and holds there by its solid child
		// Xoa (tag barrier); the wider trigger around it lets vehicles through.
		static GameObject EnemyBarrier ()
		{
			GameObject go = Build.Obj ("Barrier");
			Build.Add<Rigidbody> (go).constraints = RigidbodyConstraints.FreezeRotation;
			Build.Box (go, new Vector3 (0f, 0.8f, 0f), new Vector3 (4f, 3f, 3.6f), true);
			Build.Add<TestBarrier> (go);
			GameObject xoa = Build.Model ("Xoa", go);
			xoa.tag = "barrier";
			Build.Box (xoa, new Vector3 (0f, 0.8f, 0f), new Vector3 (3f, 1.2f, 0.6f));
			Build.Add<Xoa> (xoa);
			return go;
		}

		// A dapmat obstacle: a trigger on the road that costs the bike 30 hp.
		static GameObject EnemyDapmat ()
		{
			GameObject go = Build.Model ("Dapmat");
			go.tag = "dapmat";
			Build.Box (go, Vector3.zero, new Vector3 (2f, 2f, 1f), true);
			return go;
		}
	}
}
