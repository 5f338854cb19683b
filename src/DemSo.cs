/*
 * Shows a 3-2-1 countdown as three textures centred on a 480 by 800 virtual screen scaled to the
 * real one, then moves GameOverScrip from GAME_READY to GAME_PLAY.
 */
using UnityEngine;

public class DemSo : MonoBehaviour {

	public Texture2D so1;
	public Texture2D so2;
	public Texture2D so3;
	bool direction = false;
	float time = 3;
	float scale = 1f;
	void OnGUI(){
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width/480f, Screen.height/800f, 1));
		if (time > 2)
			GUI.DrawTexture(new Rect(240-so3.width/2*scale, 400-so3.height/2*scale, so3.width*scale, so3.height*scale), so3);
		else
			if (time > 1)GUI.DrawTexture(new Rect(240-so2.width/2*scale, 400-so2.height/2*scale, so2.width*scale, so2.height*scale), so2);
		else
			if (time > 0)GUI.DrawTexture(new Rect(240-so1.width/2*scale, 400-so1.height/2*scale, so1.width*scale, so1.height*scale), so1);
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (time >= 0) {
			if (!direction)scale -= Time.deltaTime;
			else scale += Time.deltaTime;
			
			// Each digit shrinks during its first half second and grows back during the second,
			// e.g. scale 1 to 0.5 from 3 to 2.5, then back to 1 by 2.
			if ((time < 3 && time >=2.5f) || (time < 2f && time >= 1.5f) || (time < 1f && time >= .5f)){
				direction = false;
			}else direction = true;
			
			time-=Time.deltaTime;
		}else
			if (GameOverScrip.state == GameOverScrip.GAME_READY)
		{
			GameOverScrip.state = GameOverScrip.GAME_PLAY;
		}
	}
}
