using UnityEngine;

public class PauseScrip : MonoBehaviour {
	public GameObject pauseView; //Màn hình view pause game dạng 3D của Unity
	public GameObject menuView; //Màn hình view menu của pause game dạng 3d của Unity
	public GameObject myGUI; // Màn hình view hiển thị gameplay
	public int state = 0; // Biến trạng thái nhằm hiển thị từng màn hình pause tương ứng

	/// <summary>
	/// Applied every frame. State 1 shows pause and hides the gameplay GUI, state 2 shows the
	/// confirm menu instead, and state 0 takes both views down and shows the GUI again.
	/// </summary>
	void Update () {
		//Hiển thị view pause
		if(state==1)
		{
			menuView.SetActive(false);
			pauseView.SetActive(true);
			myGUI.SetActive(false);
		}
		//Hiển thị ban đầu của gameplay
		if(state==0)
		{
			menuView.SetActive(false);
			pauseView.SetActive(false);
			myGUI.SetActive(true);
		}

		if(state==2)
		{
			menuView.SetActive(true);
			pauseView.SetActive(false);
		}
		if(state==3)
		{
		}




	}
}
