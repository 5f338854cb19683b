using UnityEngine;

public class VukhiControl : MonoBehaviour {
	
	/// <summary>
	/// Shared weapon state; state uses CAMTAY, SUNG or GAY.
	/// </summary>
	public static int state;
	public static int dansung;
	public static int sogay;
	public static bool Attack=false;
	/// <summary>
	/// These are static fields that can be reassigned, not constants.
	/// </summary>
	public static int CAMTAY = 1, SUNG=2,GAY=3;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
