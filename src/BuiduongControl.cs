using UnityEngine;

/// <summary>
/// Keeps this object at a fixed offset from the motorcycle each frame: 0.2 right, 1.0 down, 2.0
/// ahead.
/// </summary>
public class BuiduongControl : MonoBehaviour {
	Transform moto;	
	Transform tr;
	Vector3 tmp;
// Use this for initialization
	void Start () {
		moto = GameObject.Find("Motorcycle").transform;	
		tr = transform;	
		
	}
	
	// Update is called once per frame
	void Update () { 
		tmp.x = moto.position.x+0.2f;
		tmp.y = moto.position.y-1.0f;
		tmp.z = moto.position.z+2.0f;					
		tr.position = tmp;
	}
}
