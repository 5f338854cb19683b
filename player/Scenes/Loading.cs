// Scene builder for the level Loading: the spinning icon carrying Loading, which writes a tip into
// the Tip label of its tip object and loads the level MotoState.NameScreen names.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void Loading ()
		{
			GameObject ui = Build.Obj ("UI Root");
			dfPanel tip = Build.Control<dfPanel> ("TipPanel", ui, 20, 600);
			Build.Label ("Tip", tip.gameObject);
			// An item turning while the next level loads (QuayVatPham).
			Build.Add<QuayVatPham> (Build.Model ("VatPham")).y = 90;
			Build.Sprite ("LoadingIcon", ui, "loading").gameObject.AddComponent<global::Loading> ().tipObject = tip.gameObject;
		}
	}
}
