/*
 * thongbao sets the TextThongbao label, plays the sprite's tween and restarts a 2-second timer.
 * When the timer runs out, Update moves the sprite to x -1000. A second call within 2 seconds
 * restarts the timer.
 */
using UnityEngine;

public class ThongbaoControl : MonoBehaviour {
	bool check;
	float time;
	// Use this for initialization
	void Start () {
		check = false;
		time = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (check) {
			time +=Time.deltaTime;
			if(time>2){
				check =false;
				GetComponent<dfSprite>().RelativePosition = new Vector3(-1000,0,0);
			}

		}
	
	
	}
	public void thongbao(string text){
		check = true;
		time =0;
		GameObject.Find ("TextThongbao").GetComponent<dfLabel> ().Text = text;
		GetComponent<dfTweenVector3>().Play ();
	}
}
