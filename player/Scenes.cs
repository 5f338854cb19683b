// The registry of scene builders, one a level that the scripts name, in build order.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		public static void Register ()
		{
			Engine.AddScene ("loading111", Splash);
			Engine.AddScene ("Menu", Menu);
			Engine.AddScene ("Loading", Loading);
			Engine.AddScene ("ShowR", ShowR);
			Engine.AddScene ("Shop", Shop);
			Engine.AddScene ("Achievement", Achievement);
			Engine.AddScene ("gameplay", Gameplay);
		}

		/// <summary>The splash: AdmobControl1 shows the interstitial and leaves for Menu.</summary>
		static void Splash ()
		{
			Build.Obj ("loading-screen");
			Build.Obj ("Admob").AddComponent<AdmobControl1> ();
			Build.Obj ("LoadInfo").AddComponent<LoadInfo> ();
		}
	}
}
