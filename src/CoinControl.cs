/*
 * Spins the object about its y axis at 60 degrees per second.
 */
using UnityEngine;

public class CoinControl : MonoBehaviour {
	
	
	void Update () {
		
		transform.Rotate(0, 60*Time.deltaTime, 0);
	}
}
