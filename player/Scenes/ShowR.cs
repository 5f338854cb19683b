// Scene builder for the level ShowR: the bike shop (ShopControl, InfoMotor, MotoShopControl), its
// notice (ThongbaoControl), banner (AdmobControl), back key (BackScrip) and top-up panel (BuyIAB).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void ShowR ()
		{
			GameObject cam = Build.Obj ("Camera2");
			Build.Add<Camera> (cam).depth = 1;
			Build.Add<AudioSource> (cam);
			Build.Add<SoundClick> (cam).sound_click = Build.Clip ("click");
			Build.Obj ("Admob").AddComponent<AdmobControl> ();
			Build.Label ("Sovang", null);

			GameObject[] motos = new GameObject[6];
			for (int i = 0; i < 6; i++) {
				Build.Add<MotoShopControl> (motos [i] = Build.Obj ("moto" + (i + 1)));
				Build.Add<WheelControl> (Build.Model ("wheel", motos [i], 0f, 0f, 1f));
			}
			// Sparkles drawn in to the showcase (ParticleConvergence finds "Convergence").
			Build.Obj ("Convergence", (Transform)null, 0f, 1f, 2f);
			ParticleEmitter sparkle = Build.Add<ParticleEmitter> (Build.Obj ("Sparkle"));
			sparkle.particles = new Particle[] { ShowParticle (-4f, 1f, 2f), ShowParticle (4f, 1f, 2f), ShowParticle (0f, 5f, 2f) };
			Build.Add<ParticleConvergence> (sparkle.gameObject);
			GameObject fireworks = Build.Prefab (Build.Model ("phaohoa", null, 0f, 1f, 2f));

			// The shop panel: BackScrip and BuyIAB hide it while the top-up panel shows. The arrow,
			// go, back and achievement buttons reach one ShopControl; Muavang has its own, on the
			// button, so that a purchase hides the buy panel (the button's parent).
			dfPanel show = Build.Control<dfPanel> ("Show", null);
			GameObject buttons = Build.Obj ("ShopControl", show.gameObject);
			ShopWith (Build.Add<ShopControl> (buttons), motos, fireworks);
			foreach (string b in new string[] { "bt_backxe", "bt_nextxe", "Bt_go", "Bt_back", "Bt_achievement" })
				Build.Control<dfButton> (b, buttons);

			// InfoMoto is outside the ShopControl above, or a Muavang click would buy twice.
			InfoMotor info = Build.Control<dfPanel> ("InfoMoto", show.gameObject, 20f, 420f).gameObject.AddComponent<InfoMotor> ();
			Build.Sprite ("InfoHp", info.gameObject);
			Build.Sprite ("InfoNitro", info.gameObject);
			Build.Sprite ("InfoSpeed", info.gameObject);
			info.lbCoin = Build.Label ("lbCoin", info.gameObject).gameObject;
			info.lbMoney = Build.Label ("lbMoney", info.gameObject).gameObject;
			info.Lock = Build.Sprite ("Lock", info.gameObject, "lock").gameObject;
			info.btBuy1 = Build.Control<dfPanel> ("btBuy1", info.gameObject).gameObject;
			ShopWith (Build.Control<dfButton> ("Muavang", info.btBuy1).gameObject.AddComponent<ShopControl> (), motos, fireworks);
			// Its parent must be InfoMoto; kept off Muavang's parents, where its Muavang branch would
			// give the bike away whether the gold was enough or not.
			Build.Obj ("ShopButton", info.gameObject).AddComponent<ShopButtonScrip> ();

			dfSprite nen = Build.Sprite ("nen", null, "nen");
			dfPanel iab = Build.Control<dfPanel> ("ItemIAB", null);
			Build.Control<dfButton> ("Buy4", iab.gameObject).gameObject.AddComponent<RemoveBuy4> ();
			BuyIAB naptien = Build.Control<dfButton> ("Bt_naptien", buttons).gameObject.AddComponent<BuyIAB> ();
			naptien.show = show.gameObject;
			naptien.iab = iab.gameObject;
			naptien.nen = nen.gameObject;
			Build.Obj ("Back").AddComponent<BackScrip> ().show = show.gameObject;

			dfSprite thongbao = Build.Sprite ("Thongbao", null, "thongbao");
			thongbao.RelativePosition = new Vector3 (-1000f, 0f, 0f);
			thongbao.gameObject.AddComponent<ThongbaoControl> ();
			Build.Tween (thongbao.gameObject, new Vector3 (-1000f, 350f, 0f), new Vector3 (40f, 350f, 0f));
			Build.Label ("TextThongbao", thongbao.gameObject);
		}

		static Particle ShowParticle (float x, float y, float z) { return new Particle { position = new Vector3 (x, y, z), energy = 1f, size = 0.2f, color = Color.white }; }

		static void ShopWith (ShopControl shop, GameObject[] motos, GameObject fireworks)
		{
			shop.moto1 = motos [0];
			shop.moto2 = motos [1];
			shop.moto3 = motos [2];
			shop.moto4 = motos [3];
			shop.moto5 = motos [4];
			shop.moto6 = motos [5];
			shop.hieuung_phaohoa = fireworks;
		}
	}
}
