/*
 * Flies the object forward at 300 units per second; after 0.6 s it spawns efBullet at its pose and
 * destroys itself.
 */
using UnityEngine;

public class BulletControl : MonoBehaviour {

	public GameObject efBullet;
	public float timex=0;
	Transform tr;
	
	
	
	void Start () {
		tr = transform;
	}
	
	void Update () {
		timex+=Time.deltaTime;
		tr.Translate(0,0, 300*Time.deltaTime);
		if(timex>0.6f){
			timex=0;
			Instantiate(efBullet, transform.position, transform.rotation );
			Destroy(gameObject);
		}	
	}
	
}
