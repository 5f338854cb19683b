using UnityEngine;

public class RemoveBuy4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so the object goes as soon as ads turn off.
		if (!MotoState.check_ads) {
			Destroy(gameObject);
		}
	}
}
