/*
 * Spins the object about its local x axis at 10000 degrees per second.
 */
using UnityEngine;

public class WheelControl : MonoBehaviour {
	void Start () {

	}
	
	void Update ()
	{
				
				transform.Rotate (10000*Time.deltaTime, 0, 0);
	}
}
