using UnityEngine;

public class Resize : MonoBehaviour
{
	
	void Awake()
	{
		Debug.Log(Application.levelCount);
		print(Application.loadedLevel);
	}

	/// <summary>
	/// Hàm xử lý thay đổi tỉ lệ giao diện theo màn hình
	/// </summary>
	public static void AutoResize(int screenWidth, int screenHeight)  
	{  
		// Scales from the design size. With 800x480 on a 1600x960 screen the ratio is 2,2, so a
		// rect at (10,10) draws at (20,20).
		Vector2 resizeRatio = new Vector2 ((float)Screen.width / (float)screenWidth, (float)Screen.height /  (float) screenHeight); 
		GUI.matrix =Matrix4x4.TRS(Vector3.zero,Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1.0f)); 
	}

	void OnGUI () {
		AutoResize(800,480); 
	}

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
