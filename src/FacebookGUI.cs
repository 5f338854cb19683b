/*
 * Draws the static coin count and four buttons with immediate-mode GUI, of which only Exit acts.
 */
using UnityEngine;

	public class FacebookGUI : MonoBehaviour {
		
		void Start()
		{
		}
		
		public static int coin = 0;
		
		void OnGUI()
		{
			
			// Scales a 480×800 layout to the screen; on 960×1600 both rates are 2, so a 200-wide
			// button draws 400 wide.
			float rateWidth = Screen.width / 480f;
			float rateHeight = Screen.height / 800f;
			GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rateWidth, rateHeight, 1));
			
			GUI.Label(new Rect(50, 50, 100, 100), "" + coin);
			
			if(GUI.Button(new Rect(200, 100, 200, 50), "Show Ad")){
				
			}
			
			if(GUI.Button(new Rect(200, 300, 200, 50), "Exit")){
				Application.Quit();	
			}
			
			if(GUI.Button(new Rect(200, 500, 200, 50), "Share")){
			}
			
			if(GUI.Button(new Rect(200, 700, 200, 50), "Tabjoy")){
			}
		}
	}
