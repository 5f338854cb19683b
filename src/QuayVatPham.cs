using UnityEngine;

public class QuayVatPham : MonoBehaviour {
	//Hàm dùng để xoay vật phẩm thông thường, có tác dụng lúc load game
	public int x,y,z;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// x, y and z are degrees per second about each axis.
		gameObject.transform.Rotate(x*Time.deltaTime,y*Time.deltaTime,z*Time.deltaTime);
	}
}
