using UnityEngine;

public class InfoMotor : MonoBehaviour {
	public bool buy;
	public GameObject btBuy1;
	public GameObject lbCoin;
	public GameObject lbMoney;
	public GameObject Lock;
	int speed = 1;
	int hp = 1;
	int nitro = 1;
	// Use this for initialization
	void Start () {
		GetInfo(MotoState.state_moto); //Lấy thông tin chỉ số về động cơ
	}

	//Lấy thông tin của từng xe, cụ thể là hp, nitro, tốc độ
	public void GetInfo(int index)
	{
		// Bikes 1 to 6 map to stat levels. Any other index keeps the previous values, but index -
		// 1 must still fit the six-entry arrays.
		switch(index)
		{
		case 1:
			speed = 2;
			hp = 1;
			nitro = 1;
			break;
		case 2:
			speed = 3;
			hp = 2;
			nitro = 2;
			break;
		case 3:
			speed = 4;
			hp = 2;
			nitro = 3;
			break;
		case 4:
			speed = 4;
			hp = 4;
			nitro = 3;
			break;
		case 5:
			speed = 4;
			hp = 5;
			nitro = 4;
			break;
		case 6:
			speed = 5;
			hp = 5;
			nitro = 5;
			break;
		}
		// index is 1-based like state_moto.
		buy = MotoState.buyMoto[index-1];
		lbCoin.GetComponent<dfLabel>().Text = formatString(MotoState.costCoinMoto[index-1]);
		//Xe được mua rồi thì sẽ hiển thị phần chỉ số tick xanh
		if(buy)
		{
			btBuy1.SetActive(false);
			Lock.SetActive(false);
		}
		else//còn không thì hiển thị nó đang bị khoá
		{
			btBuy1.SetActive(true);
			Lock.SetActive(true);
		}
		//Đây là phần hiển thị thông tin về hp,tốc độ,nitro
		foreach(Transform tr in transform)
		{
			if(tr.name=="InfoHp")
			{
				// The sprite is named by the level number, then sized to its own pixel size.
				tr.GetComponent<dfSprite>().SpriteName = ""+hp;
				tr.GetComponent<dfSprite>().Size = tr.GetComponent<dfSprite>().SpriteInfo.sizeInPixels;
			}
			if(tr.name=="InfoNitro")
			{
				tr.GetComponent<dfSprite>().SpriteName = ""+nitro;
				tr.GetComponent<dfSprite>().Size = tr.GetComponent<dfSprite>().SpriteInfo.sizeInPixels;
			}
			if(tr.name=="InfoSpeed")
			{
				tr.GetComponent<dfSprite>().SpriteName = ""+speed;
				tr.GetComponent<dfSprite>().Size = tr.GetComponent<dfSprite>().SpriteInfo.sizeInPixels;
			}
		}
	}

	//Hàm xử lý string cho tiền của player, cho dễ nhìn
	public string formatString(int numb)
	{
		string temp = "" + numb;
		string temp1 = "";
		
		int t = 0;
		for(int i = temp.Length-1; i >= 0; i--)
		{
			t++;
			// The t != Length check stops a leading comma, so 200000 gives "200,000".
			if(t%3==0 && t!=temp.Length)
			{
				temp1 = temp1 + temp[i] + ",";
			}else{
				temp1 = temp1 + temp[i];
			}
		}
		
		string temp2 = "";
		
		for(int i = temp1.Length-1; i >=0; i--)
		{
			temp2 = temp2 + temp1[i];
		}
		
		return temp2;
	}


}
