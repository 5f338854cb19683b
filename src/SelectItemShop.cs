/*
 * Sets a shop entry's bought and equipped flags from its GameObject name and the shared MotoState
 * flags, then switches its buy button and equip sprite. Names cold1–cold4 and hot1–hot4 read
 * buyColdWeapon or buyHotWeapon at index i−1 and compare i with state_coldWeapon or
 * state_hotWeapon. Item1 and Item2 read itemNitro and itemBlood. SetBuy writes a purchase back
 * into MotoState, while SetEquip only swaps the sprite.
 */
using UnityEngine;

public class SelectItemShop : MonoBehaviour {

	public bool buy = false;
	public bool equip = false;
	public bool show = false;
	public GameObject btBuy1;
	public GameObject spEquip;

	
	void Start () {

		for(int i = 1; i <= 4; i ++){
			// For "hot3", i is 3, so buyHotWeapon[2] is read and equip is true only when
			// state_hotWeapon is 3.
			if(this.gameObject.name == "cold" + i){
				if(MotoState.buyColdWeapon[i - 1]){
					buy = true;
				}
				if(i == MotoState.state_coldWeapon){
					equip = true;
				}
				else{
					equip = false;
				}
			}
			if(this.gameObject.name == "hot" + i){
				if(MotoState.buyHotWeapon[i - 1]){
					buy = true;
				}
				if(i == MotoState.state_hotWeapon){
					equip = true;
				}
				else{
					equip = false;
				}
			}
		}
		
		if(this.gameObject.name == "Item1"){
			if(MotoState.itemNitro){
				buy = true;
				equip = true;
				SetBuy();
			}
		}
		if(this.gameObject.name == "Item2"){
			if(MotoState.itemBlood){
				buy = true;
				equip = true;
				SetBuy();
			}
		}

		// When show is true, Start leaves both buttons as they are.
		if(!show){
			if(!buy){
				// cold4 and hot4 keep spEquip visible even when not bought.
				if(this.gameObject.name != "cold4" && this.gameObject.name != "hot4"){
					spEquip.SetActive(false);
				}
			}
			else{
				btBuy1.SetActive(false);
				spEquip.SetActive(true);
				if(equip){
					spEquip.GetComponent<dfSprite>().SpriteName = "nut_equip_press";
				}
				else{
					spEquip.GetComponent<dfSprite>().SpriteName = "nut_equip";
				}
			}
		}
	}

	public void SetBuy(){
		btBuy1.SetActive(false);
		spEquip.SetActive(true);
		if(equip){
			spEquip.GetComponent<dfSprite>().SpriteName = "nut_equip_press";
		}
		else{
			spEquip.GetComponent<dfSprite>().SpriteName = "nut_equip";
		}
		// Item1 and Item2 match neither pattern, so no array entry is written for them.
		for(int i = 1; i <= 4; i ++){
			if(this.gameObject.name == "cold" + i){
				MotoState.buyColdWeapon[i - 1] = true;
			}
			if(this.gameObject.name == "hot" + i){
				MotoState.buyHotWeapon[i - 1] = true;
			}
		}
	}

	public void SetEquip (bool set){
		if(set){
			spEquip.GetComponent<dfSprite>().SpriteName = "nut_equip_press";
		}
		else{
			spEquip.GetComponent<dfSprite>().SpriteName = "nut_equip";
		}
	}
}
