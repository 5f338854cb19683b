using UnityEngine;

/// <summary>
/// Damage overlay: startBlood 1 fades in to 0.7, 2 holds 0.5 seconds, 3 fades out, 0 idles.
/// </summary>
public class BloodScrip : MonoBehaviour {
	
	public Texture2D blood;	
	float alphaBlood;
	int startBlood;
	float timeBlood;
	// Use this for initialization

	
	//Ham noi dung GUI
	void OnGUI ()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width /480f, Screen.height / 800f, 1));				
		Color tmp = GUI.color;
		tmp.a = alphaBlood;
		GUI.color=tmp;
		GUI.DrawTexture (new Rect (0, 0, 480,800), blood);	
	
	}
	void Start () {	
		
	}
	
	// Update is called once per frame
	void Update () {
		if (startBlood == 1) {
			if (alphaBlood < 0.7f) {
				alphaBlood = alphaBlood + Time.deltaTime*3;	
			} else {
				alphaBlood = 0.7f;
				startBlood = 2;
			}
		}	
		
		if (startBlood == 2) {
			if (timeBlood  < 0.5f) {
				timeBlood =timeBlood+ Time.deltaTime;	
			} else {				
				startBlood = 3;
			}
		}
		
		if (startBlood == 3) {
			// Fading stops at 0.3 and snaps to zero rather than fading fully.
			if (alphaBlood > 0.3f) {
				alphaBlood = alphaBlood - Time.deltaTime*2;	
			} else {
				alphaBlood = 0.0f;
				timeBlood = 0.0f;
				startBlood = 0;
			}
		}
	}
	
	
	/// <summary>
	/// Restarts the fade-in from the current alpha, and the hold in full, if called mid-effect.
	/// </summary>
	public void SetBlood(){		
		startBlood = 1;
		timeBlood = 0.0f;
	}
}
