/*
 * Handles shop purchases, equipping and scene buttons by name, spending and recording through
 * static MotoState fields. Rows in the weapon list take their price from their parent's name, call
 * SetBuy on that parent's SelectItemShop, then Equip marks exactly one sibling as equipped. The
 * Show variants work on the preview opened by ButtonShowShop: they read its index and parse its
 * price label, then mark both the View and the matching list row. When funds fall short, naptien
 * posts a message through ThongbaoControl.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuyItemShopButton : MonoBehaviour
{
	/// <summary>
	/// Looked up once in Start so that Update does not search the scene every frame.
	/// </summary>
	private dfLabel soluongkhien;

	private static Dictionary<string,int> goldPrices,dolaPrices,shortNames;
	
	void Start() {
		soluongkhien = GameObject.Find("Soluongkhien").GetComponent<dfLabel>();
	}
	
	// Update is called once per frame
	void Update () {
		// Rebuilt every frame, so a purchase shows at once; a count of 3 displays as x 3.
		soluongkhien.Text = "x "+MotoState.soluongkhien;
	}
	
	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent)
	{
		// Shields stack: each click adds one for 2 dola or 400 gold, and the button stays enabled.
		// The >= test lets an exact balance buy, leaving 0.
		if (control.name == "BuyShieldDola") {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			if(MotoState.dola>=2) {
				MotoState.soluongkhien++;
				MotoState.dola-=2;
			} else {
				naptien();
			}
		} else if (control.name == "BuyShieldGold") {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			if(MotoState.gold>=400) {
				MotoState.soluongkhien++;
				MotoState.gold-=400;
			} else {
				naptien();
			}
		} else if (control.name == "BuyNitroDola") {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			if(MotoState.dola>=3) {
				MotoState.itemNitro=true;
				gameObject.GetComponent<dfButton>().IsEnabled=false;
				MotoState.dola-=3;
				transform.parent.GetComponent<SelectItemShop>().equip=true;
				transform.parent.GetComponent<SelectItemShop>().SetBuy();
				
			} else {
				naptien();
			}
		} else if (control.name == "BuyNitroGold") {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			if(MotoState.gold>=600) {
				MotoState.itemNitro=true;
				gameObject.GetComponent<dfButton>().IsEnabled=false;
				MotoState.gold-=600;
				transform.parent.GetComponent<SelectItemShop>().equip=true;
				transform.parent.GetComponent<SelectItemShop>().SetBuy();
			} else {
				naptien();
			}
		} else if (control.name == "BuyBloodDola") {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			if(MotoState.dola>=3) {
				MotoState.itemBlood=true;
				gameObject.GetComponent<dfButton>().IsEnabled=false;
				MotoState.dola-=3;
				transform.parent.GetComponent<SelectItemShop>().equip=true;
				transform.parent.GetComponent<SelectItemShop>().SetBuy();
			} else {
				naptien();
			}
		} else if (control.name == "BuyBloodGold") {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			if(MotoState.gold>=600) {
				MotoState.itemBlood=true;
				gameObject.GetComponent<dfButton>().IsEnabled=false;
				MotoState.gold-=600;
				transform.parent.GetComponent<SelectItemShop>().equip=true;
				transform.parent.GetComponent<SelectItemShop>().SetBuy();
			} else {
				naptien();
			}
		}
	
	
		else if (control.name == "Muavang") {
			if(ShopShowItem.hien) {	// kiem tra xem co dang trong item shop khong
				GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
				int giavang = 0;
				string tentat = string.Empty;
				// The gold price comes from the parent's name. Any other name, such as cold1 or
				// hot1, leaves giavang at 0, so the check passes whenever gold is not negative and
				// nothing is deducted.
				switch(transform.parent.name) {
				// vu khi lanh
				case "cold2":
					giavang = 2000;
					tentat = "riu";
					break;
				case "cold3":
					giavang = 12000;
					tentat = "bua";
					break;
				case "cold4":
					giavang = 7000;
					tentat = "kiem";
					break;
				// vu khi nong
				case "hot2":
					giavang = 5000;
					tentat = "sung2";
					break;
				case "hot3":
					giavang = 25000;
					tentat = "sung3";
					break;
				case "hot4":
					giavang = 10000;
					tentat = "sung4";
					break;
				}
				// For example, hot3 with 30000 gold leaves 5000, then Equip sets state_hotWeapon
				// to 3 and marks hot3 as the only equipped sibling.
				if(MotoState.gold>=giavang) {
					MotoState.gold -= giavang;
					transform.parent.GetComponent<SelectItemShop>().SetBuy();
					Equip();
				} else {
					if(ButtonShowShop.itemIAB==0 && ShopShowItem.hien==false) {
						GameObject.Find("Close").GetComponent<ButtonShowShop>().Close();
					}
					naptien();
				}
			}
		}
		else if (control.name == "Muatien") {
			if(ShopShowItem.hien) {
				GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
				int giatien = 0;
				string tentat = string.Empty;
				// Dola prices use the same parent names and the same fallback of 0 for any name
				// not listed.
				switch(transform.parent.name) {
				// vu khi lanh
				case "cold2":
					giatien = 10;
					tentat = "riu";
					break;
				case "cold3":
					giatien = 45;
					tentat = "bua";
					break;
				case "cold4":
					giatien = 90;
					tentat = "kiem";
					break;
				// vu khi nong
				case "hot2":
					giatien = 20;
					tentat = "sung2";
					break;
				case "hot3":
					giatien = 50;
					tentat = "sung3";
					break;
				case "hot4":
					giatien = 100;
					tentat = "sung4";
					break;
				}
				if(MotoState.dola>=giatien) {
					MotoState.dola -= giatien;
					transform.parent.GetComponent<SelectItemShop>().SetBuy();
					Equip();
				} else {
					if(ButtonShowShop.itemIAB==0 && ShopShowItem.hien==false) {
						// dong man hinh hien co truoc khi bat man hinh iab
						GameObject.Find("Close").GetComponent<ButtonShowShop>().Close();
					}
					naptien();
				}
			}
		}
		else if(control.name == "MuavangShow") {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			int giavang = 0;
			// The price comes from the label that ButtonShowShop filled, and commas are removed
			// before int.Parse, so 12,000 becomes 12000. Any other character in the label makes
			// int.Parse throw a FormatException.
			string tentat = GameObject.Find("GiavangShow").GetComponent<dfLabel>().Text.Replace(",",string.Empty);
			giavang = int.Parse(tentat);
			if(MotoState.gold>=giavang) {
				MotoState.gold -= giavang;
				// After paying, EquipShow records ownership and the equipped state for index. The
				// matching list row is then found by name (cold plus index, or hot plus index
				// minus 4), so index 6 gives hot2. That row is marked bought, and it is the only
				// sibling given SetEquip(true).
				GameObject.Find("View").GetComponent<SelectItemShop>().SetBuy();
				EquipShow();
				if(ButtonShowShop.index<=4) {
					GameObject.Find("cold"+ButtonShowShop.index).GetComponent<SelectItemShop>().SetBuy();
					string najiw = "cold"+ButtonShowShop.index;
					foreach(Transform okm in GameObject.Find("cold"+ButtonShowShop.index).transform.parent) {
						if(okm.name == najiw) {
							okm.GetComponent<SelectItemShop>().SetEquip(true);
						}
						else {
							okm.GetComponent<SelectItemShop>().SetEquip(false);
						}
					}
				}
				else {
					GameObject.Find("hot"+(ButtonShowShop.index-4)).GetComponent<SelectItemShop>().SetBuy();
					string najiw = "hot"+(ButtonShowShop.index-4);
					foreach(Transform okm in GameObject.Find("hot"+(ButtonShowShop.index-4)).transform.parent) {
						if(okm.name == najiw) {
							okm.GetComponent<SelectItemShop>().SetEquip(true);
						}
						else {
							okm.GetComponent<SelectItemShop>().SetEquip(false);
						}
					}
				}
			} else {
				// The preview is closed before the message so that hien is true again and the Show
				// buttons work afterwards.
				GameObject.Find("Close").GetComponent<ButtonShowShop>().Close();
				naptien();
			}
		} 
		else if(control.name == "MuatienShow") {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			int giavang = 0;
			// Reads the GiatienShow label the same way, stripping commas, and charges dola instead
			// of gold.
			string tentat = GameObject.Find("GiatienShow").GetComponent<dfLabel>().Text.Replace(",",string.Empty);
			giavang = int.Parse(tentat);
			if(MotoState.dola>=giavang) {
				MotoState.dola -= giavang;
				GameObject.Find("View").GetComponent<SelectItemShop>().SetBuy();
				EquipShow();
				if(ButtonShowShop.index<=4) {
					GameObject.Find("cold"+ButtonShowShop.index).GetComponent<SelectItemShop>().SetBuy();
					string najiw = "cold"+ButtonShowShop.index;
					foreach(Transform okm in GameObject.Find("cold"+ButtonShowShop.index).transform.parent) {
						if(okm.name == najiw) {
							okm.GetComponent<SelectItemShop>().SetEquip(true);
						}
						else {
							okm.GetComponent<SelectItemShop>().SetEquip(false);
						}
					}
				}
				else {
					GameObject.Find("hot"+(ButtonShowShop.index-4)).GetComponent<SelectItemShop>().SetBuy();
					string najiw = "hot"+(ButtonShowShop.index-4);
					foreach(Transform okm in GameObject.Find("hot"+(ButtonShowShop.index-4)).transform.parent) {
						if(okm.name == najiw) {
							okm.GetComponent<SelectItemShop>().SetEquip(true);
						}
						else {
							okm.GetComponent<SelectItemShop>().SetEquip(false);
						}
					}
				}
			} else {
				GameObject.Find("Close").GetComponent<ButtonShowShop>().Close();
				naptien();
			}
		}
		else if(control.name == "EquipShow") {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			// Equipping from the preview costs nothing. EquipShow also sets the buy flag for index
			// to true, then the list row for the same slot becomes the only equipped sibling.
			EquipShow();
			if(ButtonShowShop.index<=4) {
				string najiw = "cold"+ButtonShowShop.index;
				foreach(Transform okm in GameObject.Find("cold"+ButtonShowShop.index).transform.parent) {
					if(okm.name == najiw) {
						okm.GetComponent<SelectItemShop>().SetEquip(true);
					}
					else {
						okm.GetComponent<SelectItemShop>().SetEquip(false);
					}
				}
			}
			else {
				string najiw = "hot"+(ButtonShowShop.index-4);
				foreach(Transform okm in GameObject.Find("hot"+(ButtonShowShop.index-4)).transform.parent) {
					if(okm.name == najiw) {
						okm.GetComponent<SelectItemShop>().SetEquip(true);
					}
					else {
						okm.GetComponent<SelectItemShop>().SetEquip(false);
					}
				}
			}
		}
		//equip
		else if(control.name == "Equip") {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			// Free equip for a list row, decided by the parent's name.
			Equip();
		}
		else if (control.name == "Bt_naptien") {
			// When a preview is open and itemIAB is 0, Close runs first and sets hien back to
			// true, so itemIAB then becomes 1. itemIAB is 2 only when hien is still false here.
			// Clearing hien blocks the Show buttons, and the ZOrders 8 and 9 lift nen and ItemIAB
			// above the preview's 7.
			GameObject.Find("Back").GetComponent<BackScrip>().state=1;
			if(ButtonShowShop.itemIAB==0 && ShopShowItem.hien==false) {
				GameObject.Find("Close").GetComponent<ButtonShowShop>().Close();
			}
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			if(ShopShowItem.hien==true) {
				ButtonShowShop.itemIAB = 1;
			} else {
				ButtonShowShop.itemIAB = 2;
			}
			ShopShowItem.hien = false;
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 8;
			GameObject.Find("ItemIAB").GetComponent<dfPanel>().ZOrder = 9;
		}

		else if (control.name == "Bt_go") {
			// The save call comes before the scene change; NameScreen is set to gameplay and the
			// Loading scene is loaded through AutoFade.
			LoadInfo.SaveInfo(2);
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			MotoState.NameScreen="gameplay";
			AutoFade.LoadLevel("Loading",0.5f,0.5f,Color.black);
		}
		else if (control.name == "Bt_back") {
			// Same as Bt_go, but NameScreen is set to ShowR.
			LoadInfo.SaveInfo(2);
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			MotoState.NameScreen="ShowR";
			AutoFade.LoadLevel("Loading",0.5f,0.5f,Color.black);
		}
		else if (control.name == "Bt_achievement") {
			LoadInfo.SaveInfo(2);
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			// Sets check_achievement_view to 3 before loading the Achievement scene.
			MotoState.check_achievement_view = 3;
			AutoFade.LoadLevel("Achievement",0.5f,0.5f,Color.black);
		}
	}

	private void Equip() {
		// Maps the parent's name to an equipped state from 1 to 4, so cold3 sets state_coldWeapon
		// to 3. A name not listed changes no state, but the sibling loop still runs.
		switch(transform.parent.name) {
		case "cold1":
			MotoState.state_coldWeapon=1;
			break;
		case "cold2":
			MotoState.state_coldWeapon=2;
			break;
		case "cold3":
			MotoState.state_coldWeapon=3;
			break;
		case "cold4":
			MotoState.state_coldWeapon=4;
			break;
		case "hot1":
			MotoState.state_hotWeapon=1;
			break;
		case "hot2":
			MotoState.state_hotWeapon=2;
			break;
		case "hot3":
			MotoState.state_hotWeapon=3;
			break;
		case "hot4":
			MotoState.state_hotWeapon=4;
			break;
		}
		string najiw = transform.parent.name;
		// Every sibling of the parent gets SetEquip, with true only for the one whose name equals
		// the parent's name, so exactly one row shows as equipped.
		foreach(Transform okm in transform.parent.parent) {
			if(okm.name == najiw) {
				okm.GetComponent<SelectItemShop>().SetEquip(true);
			}
			else {
				okm.GetComponent<SelectItemShop>().SetEquip(false);
			}
		}
	}

	private void EquipShow() {
		// index 1 to 4 sets buyColdWeapon[index-1] and state_coldWeapon to index. index 5 to 8
		// sets buyHotWeapon[index-5] and state_hotWeapon to index-4, so index 7 gives
		// buyHotWeapon[2] and state 3.
		if(ButtonShowShop.index<=4) {
			MotoState.buyColdWeapon[ButtonShowShop.index-1] = true;
			MotoState.state_coldWeapon = ButtonShowShop.index;
		} else {
			MotoState.buyHotWeapon[ButtonShowShop.index-5] = true;
			MotoState.state_hotWeapon = ButtonShowShop.index-4;
		}
		// Uses the same pressed sprite that ButtonShowShop shows for the equipped slot.
		GameObject.Find("EquipShow").GetComponent<dfSprite>().SpriteName = "nut_equip_press";
	}

	private void BuyGold() {
	}

	private void naptien() {
		GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
		// Shows this same text whether gold or dola ran short, and it is reached after the caller
		// has already played a click.
		GameObject.Find("Thongbao").GetComponent<ThongbaoControl>().thongbao("You not enough gold");
	}
}
