/*
 * Draws a quit confirmation panel with a randomly chosen banner on a 480 by 800 layout scaled to
 * the screen, and checks touches against the banner area.
 */
using UnityEngine;

//Hàm xử lý hiển thị ads khi trở về màn hình trước
public class QuitView : MonoBehaviour {
	public Texture2D khungPause;
	public Font myFont;
	public Texture2D[] banner;
	int state;
	Rect rect;
	GUIStyle guiStyle;

	void Start () {
		guiStyle = new GUIStyle();
		guiStyle.font = myFont;
		guiStyle.fontSize = 28;
		guiStyle.normal.textColor = Color.white;
		rect = new Rect(30,244,420,252);
		RandomState();
	}
	void OnGUI(){
		GUI.depth = 5;
		// Scales the 480 by 800 design coordinates to the real screen, keeping every Rect in
		// proportion.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width/480f,Screen.height/800f,1f));
		GUI.DrawTexture(new Rect(0,145,480,510),khungPause);
		GUI.DrawTexture(new Rect(30,244,420,252),banner[state]);

		GUI.Label(new Rect(50,205,10,10),"Maybe You Like It?!",guiStyle);
		GUI.Label(new Rect(125,495,10,10),"Quit Game?",guiStyle);
	}
	void Update () {
		if(Input.touchCount>0)
		{
			if(OverlapTester.pointInRectangle(rect,Input.GetTouch(0).position,800))
			{
				
			}
		}
	}

	//random ads
	public void RandomState()
	{
		// The int upper bound is exclusive, so state is a valid banner index.
		int temp = Random.Range(0,banner.Length);
		state = temp;
	}
}
