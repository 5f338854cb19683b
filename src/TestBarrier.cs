/*
 * Lets barriers pass through enemy, motorAI and police objects: while one overlaps, gravity is off
 * and the child Xoa is switched to trigger, and a barrier without a Rigidbody is destroyed. Update
 * destroys the barrier once the motorcycle is more than 30 units ahead in z.
 */
using UnityEngine;

public class TestBarrier : MonoBehaviour {

	Rigidbody rid;
	Xoa xoa;
	Transform tr;
	Transform moto;
	void Start () {
		rid = rigidbody;
		xoa=GetComponentInChildren<Xoa>();
		moto= GameObject.Find ("Motorcycle").transform ;
		tr=transform;
	}

	void OnTriggerEnter(Collider hit){

		if (hit.gameObject.tag=="enemy" || hit.gameObject.tag=="motorAI" || hit.gameObject.tag=="police") {
			if(rid!=null){
				rid.useGravity =false;
				if(xoa){
					xoa.SetTrigger(true);
				}
			}else{
				Destroy(gameObject);
			}
		}
		
	}
	void OnTriggerExit(Collider hit){
		if (hit.gameObject.tag=="enemy" || hit.gameObject.tag=="motorAI" || hit.gameObject.tag=="police") {
			if(rid!=null){
				rid.useGravity =true;
				if(xoa){
					xoa.SetTrigger(false);
				}
			}else{
				Destroy(gameObject);
			}
		}
		
	}

	void Update () {
		if (moto.position .z- tr.position .z >30) {
			Destroy(gameObject);
		}
	}
}
