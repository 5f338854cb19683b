// Scene builder for the level Shop: the weapon and item shop (ShopShowItem, ButtonShowShop,
// SelectItemShop, BuyItemShopButton, BackScrip, ThongbaoControl).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>The item shop: tabs with spinning models, weapon slots, preview, items, top-up.</summary>
		static void Shop ()
		{
			// The UI camera carries the scene's click sound: SoundClick is given the click clip,
			// and an AudioSource sits beside it on the same object.
			GameObject cam = Build.Obj ("UI Camera");
			Build.Add<AudioSource> (cam);
			Build.Add<SoundClick> (cam).sound_click = Build.Clip ("click");
			GameObject ui = Build.Obj ("UI Root");
			Build.Sprite ("nen", ui, "nen");
			Build.Label ("Sovang", ui, "200").RelativePosition = new Vector3 (330, 20, 0);

			// Spinning models and the stand, shown by tab.
			dfTabstrip tabs = Build.Control<dfTabstrip> ("Tabstrip", ui, 20, 80);
			// ShopShowItem sits on the tabstrip itself. A tab click bubbles up to
			// dfTabstrip.OnClick, which sets SelectedIndex to the clicked tab's child index:
			// Tab_cold is 0, Tab_hot is 1 and Tab_item is 2, in the order they are created below.
			ShopShowItem show = Build.Add<ShopShowItem> (tabs.gameObject);
			Build.Control<dfButton> ("Tab_cold", tabs.gameObject, 0, 0);
			Build.Control<dfButton> ("Tab_hot", tabs.gameObject, 120, 0);
			Build.Control<dfButton> ("Tab_item", tabs.gameObject, 240, 0);
			GameObject models = Build.Obj ("Models");
			show.axe = Build.Model ("Axe", models);
			show.gay = Build.Model ("Stick", models);
			show.kiem = Build.Model ("Sword", models);
			show.bua = Build.Model ("Hammer", models);
			show.sung1 = Build.Model ("Gun1", models);
			show.sung2 = Build.Model ("Gun2", models);
			show.sung3 = Build.Model ("Gun3", models);
			show.sung4 = Build.Model ("Gun4", models);
			show.set = Build.Model ("Set", models);

			// The preview panel (hidden by BackScrip at start) and the models it shows.
			dfPanel preview = Build.Control<dfPanel> ("Preview", ui, 40, 150);
			// Setlanh and Setnong start inactive, and the same pair is handed to every
			// ButtonShowShop, both the Close button's and the eight Show buttons'.
			GameObject setlanh = ShopHidden (Build.Model ("Setlanh"));
			GameObject setnong = ShopHidden (Build.Model ("Setnong"));
			dfPanel view = Build.Control<dfPanel> ("View", preview.gameObject);
			SelectItemShop viewSlot = Build.Add<SelectItemShop> (view.gameObject);
			// The preview panel, this buy panel and equipShow are each built once and shared by
			// all nine ShopPreview calls.
			dfPanel buy = Build.Control<dfPanel> ("Mua", view.gameObject, 0, 300);
			Build.Add<BuyItemShopButton> (Build.Control<dfButton> ("MuavangShow", buy.gameObject, 0, 0).gameObject);
			Build.Add<BuyItemShopButton> (Build.Control<dfButton> ("MuatienShow", buy.gameObject, 200, 0).gameObject);
			Build.Label ("GiavangShow", buy.gameObject).RelativePosition = new Vector3 (40, 0, 0);
			// ButtonShowShop never writes the dollar price, so it keeps the text laid out here.
			Build.Label ("GiatienShow", buy.gameObject, "10").RelativePosition = new Vector3 (240, 0, 0);
			dfSprite equipShow = Build.Sprite ("EquipShow", view.gameObject, "nut_equip");
			Build.Add<BuyItemShopButton> (equipShow.gameObject);
			Build.Label ("Tenvp", view.gameObject);
			// Only the preview's SelectItemShop sets show; the slot and item ones keep the
			// default.
			viewSlot.show = true;
			viewSlot.btBuy1 = buy.gameObject;
			viewSlot.spEquip = equipShow.gameObject;
			// The Close button passes a null item, so its ButtonShowShop has no model, unlike each
			// Show button.
			ShopPreview (Build.Control<dfButton> ("Close", preview.gameObject, 360, 0), null, preview, buy, equipShow, setlanh, setnong);

			// The weapon slots; each Show button previews its big model.
			string[] big = { "BigTick", "BigAxe", "BigHerm", "BigSword", "BigGun1", "BigGun2", "BigGun3", "BigGun4" };
			GameObject cold = Build.Control<dfPanel> ("Coldweapon", ui, 20, 120).gameObject;
			GameObject hot = Build.Control<dfPanel> ("Hotweapon", ui, 20, 420).gameObject;
			// Slots 1 to 4 become cold1 to cold4 under Coldweapon, and 5 to 8 become hot1 to hot4
			// under Hotweapon, spaced 70 apart. For example, i = 6 gives hot2 at y 70 on the hot
			// panel, paired with big[5], BigGun2.
			for (int i = 1; i <= 8; i++) {
				GameObject slot = Build.Control<dfPanel> (i <= 4 ? "cold" + i : "hot" + (i - 4), i <= 4 ? cold : hot, 0, 70 * ((i - 1) % 4)).gameObject;
				SelectItemShop s = Build.Add<SelectItemShop> (slot);
				GameObject model = ShopHidden (Build.Model (big [i - 1]));
				ShopPreview (Build.Control<dfButton> ("Show" + i, slot), model, preview, buy, equipShow, setlanh, setnong);
				// Only the Muavang button is linked as btBuy1. Muatien is a plain
				// BuyItemShopButton, and the Equip sprite takes Muavang's x of 200.
				s.btBuy1 = ShopButton ("Muavang", slot, 200);
				ShopButton ("Muatien", slot, 300);
				dfSprite equip = Build.Sprite ("Equip", slot, "nut_equip");
				equip.RelativePosition = new Vector3 (200, 0, 0);
				Build.Add<BuyItemShopButton> (equip.gameObject);
				s.spEquip = equip.gameObject;
			}

			// Nitro and health items, shields.
			GameObject items = Build.Control<dfPanel> ("Items", ui, 20, 120).gameObject;
			// The nitro and health panels sit at y 0 and 100. The shield buttons go straight onto
			// Items, with no panel or SelectItemShop of their own.
			ShopItem ("Item1", items, 0, "BuyNitroDola", "BuyNitroGold");
			ShopItem ("Item2", items, 100, "BuyBloodDola", "BuyBloodGold");
			ShopButton ("BuyShieldDola", items, 200);
			ShopButton ("BuyShieldGold", items, 300);
			Build.Label ("Soluongkhien", items, "x 2").RelativePosition = new Vector3 (100, 200, 0);

			ShopButton ("Bt_naptien", ui, 400);
			ShopButton ("Bt_go", ui, 360, 740);
			ShopButton ("Bt_back", ui, 20, 740);
			ShopButton ("Bt_achievement", ui, 200, 740);
			Build.Control<dfPanel> ("ItemIAB", ui, 40, 150);
			// The notice waits off screen at x -1000. Its tween slides it in to x 90, y 350 over
			// 0.3 seconds.
			dfSprite notice = Build.Sprite ("Thongbao", ui, "thongbao");
			notice.RelativePosition = new Vector3 (-1000, 0, 0);
			Build.Add<ThongbaoControl> (notice.gameObject);
			Build.Tween (notice.gameObject, new Vector3 (-1000, 350, 0), new Vector3 (90, 350, 0), 0.3f);
			Build.Label ("TextThongbao", notice.gameObject);
			Build.Obj ("Back").AddComponent<BackScrip> ();
			Build.Obj ("ShopCt").AddComponent<ShopCt> ();
		}

		/// <summary>
		/// Deactivates the object and returns it, so a model can be built and hidden in one
		/// expression.
		/// </summary>
		static GameObject ShopHidden (GameObject go)
		{
			go.SetActive (false);
			return go;
		}

		// A DF-GUI button carrying BuyItemShopButton; the slot or item buttons read their parent's name.
		static GameObject ShopButton (string name, GameObject parent, float x, float y = 0f)
		{
			// y defaults to 0, so Bt_naptien lands at (400, 0).
			GameObject b = Build.Control<dfButton> (name, parent, x, y).gameObject;
			Build.Add<BuyItemShopButton> (b);
			return b;
		}

		static void ShopPreview (dfButton button, GameObject item, dfPanel preview, dfPanel buy, dfSprite equip, GameObject setlanh, GameObject setnong)
		{
			ButtonShowShop b = Build.Add<ButtonShowShop> (button.gameObject);
			b.item = item;
			// The ButtonShowShop field nen receives the preview panel, not the nen background
			// sprite.
			b.nen = preview.gameObject;
			b.muatien = buy.gameObject;
			b.equip = equip.gameObject;
			b.setlanh = setlanh;
			b.setnong = setnong;
		}

		static void ShopItem (string name, GameObject parent, float y, string dola, string gold)
		{
			GameObject item = Build.Control<dfPanel> (name, parent, 0, y).gameObject;
			SelectItemShop s = Build.Add<SelectItemShop> (item);
			// Here btBuy1 is a sprite, while the two buy buttons below are separate ShopButtons on
			// the same panel.
			s.btBuy1 = Build.Sprite ("btBuy", item, "nut_buy").gameObject;
			s.spEquip = Build.Sprite ("Equipped", item, "nut_equip").gameObject;
			ShopButton (dola, item, 200);
			ShopButton (gold, item, 300);
		}
	}
}
