using UnityEngine;

public class BgmenuControl : MonoBehaviour {
	
	public Texture2D icon_ten;	
	float y_icon;
	float x_icon = -500;
	// Use this for initialization
	
	//Ham noi dung GUI
	void OnGUI ()
	{
		// GUI is laid out on a 480x800 virtual screen and scaled to the real one.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width /480f, Screen.height / 800f, 1));
		GUI.DrawTexture (new Rect (x_icon, y_icon, icon_ten.width, icon_ten.height), icon_ten);
	}
	void Start () {	
		
	}
	
	// Update is called once per frame
	void Update () {
		// Slides the title icon in from x -500 at 700 units per second until it passes 0.
		if (x_icon <= 0)
		x_icon = x_icon + Time.deltaTime* 700;
	}
}
