/*
 * Each frame, shows one model from gay, ruu, bua and kiem and one from sung1 to sung4, based on
 * the shared MotoState weapon states. state_coldWeapon 1 to 4 picks gay, ruu, bua and kiem in that
 * order, which is not the order the fields are declared in. state_hotWeapon 1 to 4 picks sung1 to
 * sung4. Any other value changes nothing, so the models keep their previous active state.
 */
using UnityEngine;

public class Vukhi : MonoBehaviour {

	public GameObject  gay;
	public GameObject  bua;
	public GameObject  ruu;
	public GameObject  kiem;
	public GameObject  sung1;
	public GameObject  sung2;
	public GameObject  sung3;
	public GameObject  sung4;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update (){
		// Both groups are checked every frame, so a change to either state shows by the next frame
		// without any call into this component.
		if (MotoState.state_coldWeapon == 1) {
			gay.SetActive (true);
			ruu.SetActive (false);
			bua.SetActive (false);
			kiem.SetActive (false);
		}
		if (MotoState.state_coldWeapon == 2) {
			gay.SetActive (false);
			ruu.SetActive (true);
			bua.SetActive (false);
			kiem.SetActive (false);
		}
		if (MotoState.state_coldWeapon == 3) {
			gay.SetActive (false);
			ruu.SetActive (false);
			bua.SetActive (true);
			kiem.SetActive (false);
		}
		if (MotoState.state_coldWeapon == 4) {
			gay.SetActive (false);
			ruu.SetActive (false);
			bua.SetActive (false);
			kiem.SetActive (true);
		}
		if (MotoState.state_hotWeapon == 1) {
			sung1.SetActive (true);
			sung2.SetActive (false);
			sung3.SetActive (false);
			sung4.SetActive (false);
		}
		if (MotoState.state_hotWeapon == 2) {
			sung1.SetActive (false);
			sung2.SetActive (true);
			sung3.SetActive (false);
			sung4.SetActive (false);
		}
		if (MotoState.state_hotWeapon == 3) {
			sung1.SetActive (false);
			sung2.SetActive (false);
			sung3.SetActive (true);
			sung4.SetActive (false);
		}
		if (MotoState.state_hotWeapon == 4) {
			sung1.SetActive (false);
			sung2.SetActive (false);
			sung3.SetActive (false);
			sung4.SetActive (true);
		}
	}
}
