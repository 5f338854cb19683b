/*
 * Reads the loaded scene name and MotoState.check_ads in Start for the Menu, Shop, ShowR and
 * Achievement scenes; namee is a public inspector field.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	public string namee;
	// Use this for initialization
	void Start () {

		if (Application.loadedLevelName == "Menu") {
						if (MotoState.check_ads) {
								
						}
				}
		if (Application.loadedLevelName == "Shop") {
					if (MotoState.check_ads) {
								
					}
			}
		if (Application.loadedLevelName == "ShowR") {
						if (MotoState.check_ads) {
								
						}
				}
		if (Application.loadedLevelName == "Achievement") {
					
		}
	}
	
	
}
