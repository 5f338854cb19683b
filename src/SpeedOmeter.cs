/*
 * Drives the speedometer for the selected bike. Start picks one of moto1–moto6 by
 * MotoState.state_moto and caches its BikeControler and Rigidbody. Update writes a number to the
 * "met" label and derives the needle angle from forward velocity. OnGUI draws the needle, rotated
 * by that angle, on a 480×800 virtual screen scaled to the real one, but only while the state is
 * GAME_PLAY or GAME_READY.
 */
using UnityEngine;

public class SpeedOmeter : MonoBehaviour {

	Vector2 pivotPoint;
	public Texture2D needle;
	private GameObject gameOver;
	public GameObject moto1;
	public GameObject moto2;
	public GameObject moto3;
	public GameObject moto4;
	public GameObject moto5;
	public GameObject moto6;
	private GameObject moto;
	private float speedNormal;
	private float speedMax;
	private dfLabel met;

	 
	 private float rotAngle = 100;

	private BikeControler bikeControl;
	private Rigidbody motoRid;

	 void OnGUI() {
		// Calculate pivotPoint with new matrix
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 480f, Screen.height / 800f, 1));
		// The pivot is the bottom centre of the 480×800 virtual screen, so the needle swings
		// around that point.
		pivotPoint = new Vector2(480/2 , 800);

		// Rotate around pivotPoint
		GUIUtility.RotateAroundPivot(rotAngle, pivotPoint);

		// Draw scaled picture
		if(GameOverScrip.state == GameOverScrip.GAME_PLAY || GameOverScrip.state == GameOverScrip.GAME_READY ){
			GUI.DrawTexture(new Rect(480/2 - needle.width / 2, 800 - needle.height/2,needle.width, needle.height), needle);
		}
	 }

	void Start () {
		met = GameObject.Find("met").GetComponent<dfLabel>();
		gameOver = GameObject.Find("GameOver");
		if(MotoState.state_moto == 1) moto = moto1;
		if(MotoState.state_moto == 2) moto = moto2;
		if(MotoState.state_moto == 3) moto = moto3;
		if(MotoState.state_moto == 4) moto = moto4;
		if(MotoState.state_moto == 5) moto = moto5;
		if(MotoState.state_moto == 6) moto = moto6;

		bikeControl = moto.GetComponent<BikeControler>() as BikeControler;
		motoRid = moto.GetComponent<Rigidbody>();
		// At this speed the needle reaches its full 160 degrees.
		speedMax = bikeControl.speed_run + bikeControl.speed_acceleration;
	}
	 
	 void Update() {
		int met1;
		if(motoRid.velocity.z + 1 > bikeControl.GetForce().z){
			met1 = (int) motoRid.velocity.z;
		}
		else met1 = (int) bikeControl.GetForce().z;

		// At 230 or below, the real velocity replaces the force-based value chosen above.
		if(motoRid.velocity.z <= 230){
			met1 = (int) motoRid.velocity.z;
		}

		// The label shows 1.5 times the chosen value, so 20 is displayed as 30.
		met.Text = (int)(met1 * 1.5f) + "";

		if(GameOverScrip.state != GameOverScrip.GAME_OVER){
			// At half of speedMax the angle is 0.5 × 160 = 80 degrees.
			rotAngle = (motoRid.velocity.z / speedMax) * (70f + 90f);
		}
		else{
			// After game over, the needle falls back at 50 degrees per second and stops at 0.
			if(rotAngle > 0){
				rotAngle -= Time.deltaTime * 50;
				if(rotAngle <= 0){
					rotAngle = 0;
				}
			}
		}
	 }
}
