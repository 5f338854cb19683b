using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {

	AsyncOperation async;
	public GameObject tipObject;
	string[] tip;

	//Hàm khởi động load xem scene tiếp theo là scene nào, bắt đầu load scene tiếp theo
	void Start () {
		if(MotoState.NameScreen=="gameplay")
		{
			// Steps state_moto down to the nearest bought bike. It stops only on a bought one, so
			// bike 1 must stay bought; it starts true.
			while(!MotoState.buyMoto[MotoState.state_moto-1])
			{
				MotoState.state_moto--;
			}
		}
		if(MotoState.check_hien_tip)
		{
			tip = new string[9];
			tip[0]="Let down enemys with hight distance, you can't kill them";
			tip[1]="Use nitro to speed";
			tip[2]="Upgrade engine in order to travel longer";
			tip[3]="When you hear police alarm, you will be caught a few seconds later";
			tip[4]="Weapons are part of game, buy the strongest weapon to complete mission";
			tip[5]="When you are flying over a steep, nitrogen is increasing much faster";
			tip[6]="Attack opponents in the road will help you move easier";
			tip[7]="You need to strike multiple times with low-damage weapon to defeat enemy";
			tip[8]="Gun is the most powerful weapon of the game, buy it and enjoy the feeling of ultimate power on the track";
			// The integer Range excludes the max, so id is 0 to 8.
			int id = Random.Range(0,tip.Length);
			GameObject.Find("Tip").GetComponent<dfLabel>().Text = "Tip: " + tip[id];
		}else{
			tipObject.SetActive(false);
		}
		
		StartCoroutine(Load ());
	}
	//nạp scene tiếp theo vào
	IEnumerator Load()
	{
		//NameScreen guis cho nên đã chuyển sang Scene nào
		async = Application.LoadLevelAsync(MotoState.NameScreen);
		yield return async;
	}
	
	// Update is called once per frame
	void Update () {
		// Spins the loading icon.
		transform.Rotate(0,0,-100*Time.deltaTime);
	}
	
	
}
