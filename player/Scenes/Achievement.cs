// Scene builder for the level Achievement: seven achievement panels (run, kill, nitro, coin, cold
// weapon, gun, motor), the gold label, the Go, Back and Shop buttons, the top-up panel and the banner.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void Achievement ()
		{
			GameObject cam = Build.Obj ("UI Camera");
			Build.Add<AudioSource> (cam).clip = Build.Clip ("music");
			Build.Add<SoundClick> (cam).sound_click = Build.Clip ("click");
			Build.Obj ("Admob").AddComponent<AdmobControl> ();
			Build.Obj ("Back").AddComponent<BackScrip> ();
			// The run panel comes first, so a Get found by name is the run panel's.
			for (int type = 1; type <= 7; type++)
				AchievementPanel (type, 10f, 100f + 95f * (type - 1));
			GameObject buttons = Build.Obj ("ArchievementControl");
			buttons.AddComponent<ArchievementControl> ();
			Build.Control<dfButton> ("ButtonBack", buttons, 10f, 760f).Text = "Back";
			Build.Control<dfButton> ("ButtonShop", buttons, 180f, 760f).Text = "Shop";
			Build.Control<dfButton> ("ButtonGo", buttons, 350f, 760f).Text = "Go";
			dfLabel sovang = Build.Label ("sovang", null, "0");
			sovang.RelativePosition = new Vector3 (300f, 20f, 0f);
			Build.Add<CoinLabelScrip> (sovang.gameObject).vangcong = Build.Label ("vangcong", sovang.gameObject).gameObject;
			GameObject nen = Build.Sprite ("nen", null, "nen").gameObject;
			GameObject iab = Build.Control<dfPanel> ("ItemIAB", null, 40f, 200f).gameObject;
			BuyIAB buy = Build.Add<BuyIAB> (Build.Control<dfButton> ("Bt_naptienAchi", null, 420f, 20f).gameObject);
			buy.nen = nen;
			buy.iab = iab;
		}

		static void AchievementPanel (int type, float x, float y)
		{
			GameObject panel = Build.Control<dfPanel> ("Achievement" + type, null, x, y).gameObject;
			panel.AddComponent<AchievementScrip> ().type = type;
			Build.Control<dfButton> ("Get", panel, 330f, 25f).gameObject.AddComponent<AchiButtonGet> ();
			Build.Sprite ("iconCoin", panel, "coin").RelativePosition = new Vector3 (300f, 25f, 0f);
			Build.Label ("chitieu", panel).RelativePosition = new Vector3 (120f, 50f, 0f);
			Build.Sprite ("tiendo", panel, "tiendo").RelativePosition = new Vector3 (120f, 70f, 0f);
			Build.Label ("Name", panel).RelativePosition = new Vector3 (80f, 5f, 0f);
			Build.Label ("info", panel).RelativePosition = new Vector3 (80f, 28f, 0f);
		}
	}
}
