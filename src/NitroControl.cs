using UnityEngine;

public class NitroControl : MonoBehaviour {

	Transform moto;
	Transform tr;

	// Use this for initialization
	void Start () {
		tr = transform;
		moto = GameObject.Find ("Motorcycle").transform;
	
	}
	
	// Update is called once per frame
	void Update () {

		// Turns off once the bike is more than 30 units past it on z. This check is skipped at
		// game over.
		if (GameOverScrip.state != GameOverScrip.GAME_OVER) {
			if (moto.position.z - tr.position.z > 30) {
				gameObject.SetActive (false);
			}
		}
	
	}
}
