/*
 * Drives a single item preview panel for eight weapons. OnClick reacts to controls named Show1 to
 * Show8 only while ShopShowItem.hien is true. It clears that flag so no second preview opens,
 * stores the slot in the static index, raises the nen sprite to ZOrder 7, and fills the name
 * label, price label or equip button from MotoState. Slots 1 to 4 read buyColdWeapon and
 * state_coldWeapon, and slots 5 to 8 read buyHotWeapon and state_hotWeapon. Close undoes the
 * layering, sets hien back to true and, when itemIAB is 0, hides the large object picked by index.
 */
using UnityEngine;

public class ButtonShowShop : MonoBehaviour
{
	public GameObject item;
	public GameObject nen;
	/// <summary>
	/// Static flag read by Close: only the value 0 lets Close hide the large preview object.
	/// BuyItemShopButton sets it to 1 or 2 when its Bt_naptien button is clicked.
	/// </summary>
	public static int itemIAB = 0;
	/// <summary>
	/// muatien is shown when the slot is not bought and equip when it is, and each Show click hides
	/// the other one. setlanh is active for Show2 to Show4 and setnong for Show6 to Show8; Show1
	/// and Show5 hide both.
	/// </summary>
	public GameObject muatien,equip,setlanh,setnong;

	/// <summary>
	/// Static slot number 1 to 8 of the last opened preview, and it keeps its value after Close.
	/// Values 1 to 4 mean cold weapons and 5 to 8 mean hot weapons; BuyItemShopButton turns 6 into
	/// hot2 by subtracting 4.
	/// </summary>
	public static int index = 1;
	/// <summary>
	/// Each Show branch runs only when ShopShowItem.hien is true, so a Show click while a preview
	/// is open does nothing; the Close branch has no such guard. The branches are separate ifs, but
	/// each tests a different name, so at most one runs per click.
	/// </summary>
	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent)
	{
		Debug.Log (control.name);
		if (control.name=="Show1" && ShopShowItem.hien) {

			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 7;
			ShopShowItem.hien = false;

			item.SetActive(true);
			// index is set before the bought check because Close and the buy and equip buttons in
			// BuyItemShopButton use it to find this slot.
			index = 1;
			nen.SetActive(true);
			setlanh.SetActive (false);
			setnong.SetActive (false);
			// The buy arrays are zero based while the equipped states count from 1: slot 1 checks
			// buyColdWeapon[0] against state_coldWeapon 1, and slot 3 checks [2] against 3.
			if(MotoState.buyColdWeapon[0] == true) {
				muatien.SetActive(false);
				equip.SetActive (true);
				// The pressed sprite marks this slot as the equipped one; EquipShow in
				// BuyItemShopButton sets the same sprite after a purchase.
				if(MotoState.state_coldWeapon == 1) {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip_press";
				}
				else {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip";
				}
			}
			else {
				muatien.SetActive (true);
				// BuyItemShopButton parses this text back after stripping commas, so it must stay
				// digits with optional commas; 142 parses to 142.
				GameObject.Find ("GiavangShow").GetComponent<dfLabel> ().Text = "142";
				equip.SetActive (false);			
			}
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().Text = "Wooden Sticks";
			// Cold weapon names sit at (83, 40); the hot slots use (205, 113) or (200, 113).
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().RelativePosition = new Vector3 (83, 40, 0);
		}
		if (control.name=="Show2" && ShopShowItem.hien) {

			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();	
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 7;
			ShopShowItem.hien = false;

			item.SetActive(true);
			index = 2;
			nen.SetActive(true);
			setlanh.SetActive (true);
			setnong.SetActive (false);
			if(MotoState.buyColdWeapon[1] == true) {
				muatien.SetActive(false);
				equip.SetActive (true);
				if(MotoState.state_coldWeapon == 2) {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip_press";
				}
				else {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip";
				}
			}
			else {
				muatien.SetActive (true);
				// 2,000 reads as 2000 once the comma is removed, which matches the gold price for
				// cold2 in the list buttons.
				GameObject.Find ("GiavangShow").GetComponent<dfLabel> ().Text = "2,000";
				equip.SetActive (false);			
			}
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().Text = "Legendary King Axe";
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().RelativePosition = new Vector3 (83, 40, 0);
		}
		if (control.name=="Show3" && ShopShowItem.hien) {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 7;
			ShopShowItem.hien = false;

			item.SetActive(true);
			index = 3;
			nen.SetActive(true);
			setlanh.SetActive (true);
			setnong.SetActive (false);
			if(MotoState.buyColdWeapon[2] == true) {
				muatien.SetActive(false);
				equip.SetActive (true);
				if(MotoState.state_coldWeapon == 3) {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip_press";
				}
				else {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip";
				}
			}
			else {
				muatien.SetActive (true);
				GameObject.Find ("GiavangShow").GetComponent<dfLabel> ().Text = "12,000";
				equip.SetActive (false);			
			}
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().Text = "Thor Lightning Hammer";
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().RelativePosition = new Vector3 (83, 40, 0);
		}
		if (control.name=="Show4" && ShopShowItem.hien) {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 7;
			ShopShowItem.hien = false;

			item.SetActive(true);
			index = 4;
			nen.SetActive(true);
			setlanh.SetActive (true);
			setnong.SetActive (false);
			if(MotoState.buyColdWeapon[3] == true) {
				muatien.SetActive(false);
				equip.SetActive (true);
				if(MotoState.state_coldWeapon == 4) {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip_press";
				}
				else {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip";
				}
			}
			else {
				muatien.SetActive (true);
				GameObject.Find ("GiavangShow").GetComponent<dfLabel> ().Text = "7,000";
				equip.SetActive (false);			
			}
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().Text = "Platinum Dragon Sword";
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().RelativePosition = new Vector3 (83, 40, 0);
		}
		// First hot slot: index 5 maps to buyHotWeapon[0] and state_hotWeapon 1, so the array uses
		// index minus 5 and the state uses index minus 4.
		if (control.name=="Show5" && ShopShowItem.hien) {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 7;
			ShopShowItem.hien = false;

			item.SetActive(true);
			index = 5;
			nen.SetActive(true);
			setlanh.SetActive (false);
			setnong.SetActive (false);
			if(MotoState.buyHotWeapon[0] == true) {
				muatien.SetActive(false);
				equip.SetActive (true);
				if(MotoState.state_hotWeapon == 1) {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip_press";
				}
				else {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip";
				}
			}
			else {
				muatien.SetActive (true);
				GameObject.Find ("GiavangShow").GetComponent<dfLabel> ().Text = "5,000";
				equip.SetActive (false);			
			}
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().Text = "Poor Man Gun";
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().RelativePosition = new Vector3 (205, 113, 0);
		}
		if (control.name=="Show6" && ShopShowItem.hien) {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 7;
			ShopShowItem.hien = false;

			item.SetActive(true);
			index = 6;
			nen.SetActive(true);
			setlanh.SetActive (false);
			setnong.SetActive (true);
			if(MotoState.buyHotWeapon[1] == true) {
				muatien.SetActive(false);
				equip.SetActive (true);
				if(MotoState.state_hotWeapon == 2) {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip_press";
				}
				else {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip";
				}
			}
			else {
				muatien.SetActive (true);
				GameObject.Find ("GiavangShow").GetComponent<dfLabel> ().Text = "5,000";
				equip.SetActive (false);			
			}
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().Text = "Phoenix Black Gun";
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().RelativePosition = new Vector3 (200, 113, 0);
		}
		if (control.name=="Show7" && ShopShowItem.hien) {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 7;
			ShopShowItem.hien = false;

			item.SetActive(true);
			index = 7;
			nen.SetActive(true);
			setlanh.SetActive (false);
			setnong.SetActive (true);
			if(MotoState.buyHotWeapon[2] == true) {
				muatien.SetActive(false);
				equip.SetActive (true);
				if(MotoState.state_hotWeapon == 3) {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip_press";
				}
				else {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip";
				}
			}
			else {
				muatien.SetActive (true);
				GameObject.Find ("GiavangShow").GetComponent<dfLabel> ().Text = "25,000";
				equip.SetActive (false);			
			}
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().Text = "Shark Blue Gun";
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().RelativePosition = new Vector3 (205, 113, 0);
		}
		if (control.name=="Show8" && ShopShowItem.hien) {
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 7;
			ShopShowItem.hien = false;

			item.SetActive(true);
			index = 8;
			nen.SetActive(true);
			setlanh.SetActive (false);
			setnong.SetActive (true);
			if(MotoState.buyHotWeapon[3] == true) {
				muatien.SetActive(false);
				equip.SetActive (true);
				if(MotoState.state_hotWeapon == 4) {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip_press";
				}
				else {
					equip.GetComponent<dfSprite>().SpriteName = "nut_equip";
				}
			}
			else {
				muatien.SetActive (true);
				GameObject.Find ("GiavangShow").GetComponent<dfLabel> ().Text = "10,000";
				equip.SetActive (false);			
			}
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().Text = "Dragon's Breath";
			GameObject.Find ("Tenvp").GetComponent<dfLabel> ().RelativePosition = new Vector3 (205, 113, 0);
		}
		// Close works whether or not a preview is open.
		if (control.name == "Close") {

			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			Close();
		}
	}

	/// <summary>
	/// Called from the Close control here and from BuyItemShopButton before it shows a
	/// not-enough-funds message. Setting hien back to true re-enables the Show branches, while
	/// index keeps its value.
	/// </summary>
	public void Close() {
		GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 0;
		setlanh.SetActive (false);
		setnong.SetActive (false);
		nen.SetActive (false);
		ShopShowItem.hien = true;
		 
		// With itemIAB at 1 or 2 the large object stays as it is. Otherwise the object is found by
		// name from index; for example, index 6 hides BigGun2. An index outside 1 to 8 matches no
		// case.
		if (itemIAB == 0) {
			switch(index) {
			case 1:
				GameObject.Find("BigTick").SetActive (false);
				break;
			case 2:
				GameObject.Find("BigAxe").SetActive (false);
				break;
			case 3:
				GameObject.Find("BigHerm").SetActive (false);
				break;
			case 4:
				GameObject.Find("BigSword").SetActive (false);
				break;
			case 5:
				GameObject.Find("BigGun1").SetActive (false);
				break;
			case 6:
				GameObject.Find("BigGun2").SetActive (false);
				break;
			case 7:
				GameObject.Find("BigGun3").SetActive (false);
				break;
			case 8:
				GameObject.Find("BigGun4").SetActive (false);
				break;
			}
		}
	}
}
