using UnityEngine;

public class MuzzleFlashAnimate : MonoBehaviour {

	Vector3 temp;
	// Use this for initialization
	void Start () {
		temp = transform.localEulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		// Random scale 0.5-1.5 and z spin 0-90 each frame make the flash flicker.
		this.transform.localScale = Vector3.one*Random.Range(0.5f, 1.5f);
		temp.z = Random.Range(0f, 90f);
		this.transform.localEulerAngles = temp;
		// Disables itself when the game is paused so it does not stay frozen on screen.
		if (Time.timeScale == 0)
			gameObject.SetActive(false);
	}
}
