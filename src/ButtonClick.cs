/*
 * Shows debug text and press feedback for three GUITexture buttons. It draws the normal button's
 * pixel inset, its screen rect and the pointer position. A button's alpha drops to 45 while it is
 * pressed or dragged over, and returns to 128 on release over it or when a drag leaves it.
 */
using UnityEngine;

public class ButtonClick : MonoBehaviour 
{
	public GUITexture btnNorm;
	public GUITexture btnCheck;
	public GUITexture btnTime;
	
	void OnGUI()
	{	
		// The GUI is laid out in an 800×480 virtual area and stretched to the real screen.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width /800f, Screen.height / 480f, 1));
		Vector2 pos = Event.current.mousePosition;		
			// The GUI measures y from the top, while GetScreenRect measures from the bottom. The
			// flip turns y 100 into 380, for example.
			pos.y = 480 - pos.y ;		
		GUI.Label(new Rect(0, 0, 800, 50), "PixelInset: " + btnNorm.pixelInset.ToString());
		GUI.Label(new Rect(0, 20, 800, 50), "GetScreenRect: " + btnNorm.GetScreenRect().ToString());
		GUI.Label(new Rect(0, 40, 800, 50), "CurrentPos: " + pos.ToString());
		
		switch(Event.current.type) 
		{
		case EventType.MouseDown:		
			if(btnNorm.GetScreenRect().Contains(pos))
				btnNorm.color = new Color32 (128,128,128,45);
			if(btnCheck.GetScreenRect().Contains(pos))					
				btnCheck.color = new Color32 (128,128,128,45);
			if(btnTime.GetScreenRect().Contains(pos))
				btnTime.color = new Color32 (128,128,128,45);
			break;
		// Releasing outside a button does not restore it; it stays dimmed until a drag moves off
		// it.
		case EventType.MouseUp:		
			if(btnNorm.GetScreenRect().Contains(pos))
				btnNorm.color = new Color32 (128,128,128,128);
			if(btnCheck.GetScreenRect().Contains(pos))
				btnCheck.color = new Color32 (128,128,128,128);
			if(btnTime.GetScreenRect().Contains(pos))
				btnTime.color = new Color32 (128,128,128,128);	
			break;
		case EventType.MouseDrag:
			if(btnNorm.GetScreenRect().Contains(pos))
				btnNorm.color = new Color32 (128,128,128,45);
			else btnNorm.color = new Color32 (128,128,128,128);
				
			if(btnCheck.GetScreenRect().Contains(pos))					
				btnCheck.color = new Color32 (128,128,128,45);
			else btnCheck.color = new Color32 (128,128,128,128);
				
			if(btnTime.GetScreenRect().Contains(pos))
				btnTime.color = new Color32 (128,128,128,45);
			else btnTime.color = new Color32 (128,128,128,128);
			break;
		}
	}
}
