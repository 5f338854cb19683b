using UnityEngine;

public class MotoShopControl : MonoBehaviour {
	private Transform tr;

	// Use this for initialization
	void Awake () {
		tr = transform;
	
			
	}

	/// <summary>
	/// Resets to 90 degrees yaw on every enable, then spins 30 degrees per second.
	/// </summary>
	void OnEnable () {
		tr.rotation = Quaternion.Euler (0, 90, 0);
	
			
	}
	
	// Update is called once per frame
	void Update () {
			tr.Rotate(new Vector3(0,30,0) * Time.deltaTime);
	}
}
