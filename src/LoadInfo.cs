/*
 * Restores saved progress and settings from ES2 storage into the static fields of MotoState and
 * Thongbao, and writes groups of those fields back. Start reads each key only when it exists, so a
 * missing key leaves the field's initial value in place. The static CheckFirst guard limits that
 * read to the first Start in a run. SaveInfo writes one group per index, using the same key
 * strings that Start reads back.
 */
using UnityEngine;

public class LoadInfo : MonoBehaviour {

	//Đây là hàm xử lý load thông tin ban đầu
	//Thông tin đã lưu thì load lại
	//Thông tin không được lưu thì hiển thị ban đầu
	public static bool CheckFirst=false;
	void Start () {
		if(!CheckFirst)
		{
			CheckFirst = true;
			if(ES2.Exists("checkads"))
			{
				MotoState.check_ads=(bool)ES2.Load<bool>("checkads");
			}
			
			if(ES2.Exists("checkfirst"))
			{
				MotoState.checkFirstPlay=(bool)ES2.Load<bool>("checkfirst");
			}
			if(ES2.Exists("ttkhoangc"))
			{
				Thongbao.stateDistance=(int)ES2.Load<int>("ttkhoangc");
			}
			if(ES2.Exists("achistateKill"))
			{
				Thongbao.stateKill=(int)ES2.Load<int>("achistateKill");
			}

			if(ES2.Exists("achistateNitro"))
			{
				Thongbao.stateNitro=(int)ES2.Load<int>("achistateNitro");
			}

			if(ES2.Exists("achistateCoin"))
			{
				Thongbao.stateCoin=(int)ES2.Load<int>("achistateCoin");
			}	
			
			if(ES2.Exists("goldandc"))
			{
				MotoState.gold=(int)ES2.Load<int>("goldandc");
			}
			if(ES2.Exists("dolaandc"))
			{
				MotoState.dola=(int)ES2.Load<int>("dolaandc");
			}
			if(ES2.Exists("tongkhien"))
			{
				MotoState.soluongkhien=(int)ES2.Load<int>("tongkhien");
			}

			if(ES2.Exists("ktamthanh"))
			{
				MotoState.check_sound = (bool)ES2.Load<bool>("ktamthanh");
			}
			if(ES2.Exists("ktrunggg"))
			{
				MotoState.check_vibrate = (bool)ES2.Load<bool>("ktrunggg");
			}

			if(ES2.Exists("vpnitro"))
			{
				MotoState.itemNitro = (bool)ES2.Load<bool>("vpnitro");
			}
			if(ES2.Exists("vpblood"))
			{
				MotoState.itemBlood = (bool)ES2.Load<bool>("vpblood");
			}

			if(ES2.Exists("khoangcach"))
			{
				MotoState.distance = (float)ES2.Load<float>("khoangcach");
			}
			if(ES2.Exists("killkill"))
			{
				MotoState.kill = (int)ES2.Load<int>("killkill");
			}
			if(ES2.Exists("ninitro"))
			{
				MotoState.nitro = (int)ES2.Load<int>("ninitro");
			}
			if(ES2.Exists("coincoin"))
			{
				MotoState.coin = (int)ES2.Load<int>("coincoin");
			}

			// Loop bounds match the array lengths in MotoState: 6 bikes here, then 4 cold weapons,
			// 4 hot weapons and 7 distance states; key index i fills slot i, so "buymmoto2" sets
			// buyMoto[2].
			for(int i = 0; i<6;i++)
			{
				if(ES2.Exists("buymmoto"+i))
				{
					MotoState.buyMoto[i] = (bool)ES2.Load<bool>("buymmoto"+i);
				}
			}
			for(int i = 0; i<4;i++)
			{
				if(ES2.Exists("muavklanh"+i))
				{
					MotoState.buyColdWeapon[i] = (bool)ES2.Load<bool>("muavklanh"+i);
				}
			}
			for(int i = 0; i<4;i++)
			{
				if(ES2.Exists("muavknong"+i))
				{
					MotoState.buyHotWeapon[i] = (bool)ES2.Load<bool>("muavknong"+i);
				}
			}

			for(int i = 0; i<7;i++)
			{
				if(ES2.Exists("statennv"+i))
				{
					MotoState.stateDistance[i] = (int)ES2.Load<int>("statennv"+i);
				}
			}

			// state_moto is a 1-based bike number, since other code reads buyMoto[state_moto-1];
			// it is written back by SaveInfo case 1.
			if(ES2.Exists("statexexe"))
			{
				MotoState.state_moto = ES2.Load<int>("statexexe");
			}
			if(ES2.Exists("caivklanh"))
			{
				MotoState.state_coldWeapon = ES2.Load<int>("caivklanh");
			}
			if(ES2.Exists("caivknong"))
			{
				MotoState.state_hotWeapon = ES2.Load<int>("caivknong");
			}
			if(ES2.Exists("diemcaooo"))
			{
				MotoState.highScore = ES2.Load<int>("diemcaooo");
			}
			if(ES2.Exists("raterate"))
			{
			}
		}
	}

	/// <summary>
	/// Index picks the group that is written: 1 is bike choice and ownership, 2 weapons and items,
	/// 3 distance states, 4 run statistics with settings, 5 sound and vibration only, 6 currencies
	/// only, 7 the ads flag, 8 a rating flag plus gold. Any other index writes nothing. Cases 1 to
	/// 4 also rewrite gold and dola alongside their own fields.
	/// </summary>
	public static void SaveInfo(int index)
	{
		switch(index)
		{
		case 1:
			ES2.Save<int>(MotoState.state_moto,"statexexe");
			ES2.Save<int>(MotoState.gold,"goldandc");
			ES2.Save<int>(MotoState.dola,"dolaandc");
			for(int i=0;i<6;i++){
				ES2.Save<bool>(MotoState.buyMoto[i],"buymmoto"+i);
			}
			break;
		case 2:
			ES2.Save<int>(MotoState.gold,"goldandc");
			ES2.Save<int>(MotoState.dola,"dolaandc");
			ES2.Save<int>(MotoState.state_coldWeapon,"caivklanh");
			ES2.Save<int>(MotoState.state_hotWeapon,"caivknong");
			ES2.Save<int>(MotoState.soluongkhien,"tongkhien");
			ES2.Save<bool>(MotoState.itemNitro,"vpnitro");
			ES2.Save<bool>(MotoState.itemBlood,"vpblood");
			for(int i=0;i<4;i++){
				ES2.Save<bool>(MotoState.buyColdWeapon[i],"muavklanh"+i);
			}
			for(int i=0;i<4;i++){
				ES2.Save<bool>(MotoState.buyHotWeapon[i],"muavknong"+i);
			}
			break;
		case 3:
			ES2.Save<int>(MotoState.gold,"goldandc");
			ES2.Save<int>(MotoState.dola,"dolaandc");
			
			for(int i=0;i<7;i++){
				ES2.Save<int>(MotoState.stateDistance[i],"statennv"+i);
			}
			break;
		case 4:
			ES2.Save<int>(MotoState.gold,"goldandc");
			ES2.Save<int>(MotoState.dola,"dolaandc");
			ES2.Save<int>(MotoState.soluongkhien,"tongkhien");
			ES2.Save<bool>(MotoState.itemNitro,"vpnitro");
			ES2.Save<bool>(MotoState.itemBlood,"vpblood");
			
			ES2.Save<bool>(MotoState.check_sound,"ktamthanh");
			ES2.Save<bool>(MotoState.check_vibrate,"ktrunggg");
			
			ES2.Save<float>(MotoState.distance,"khoangcach");
			ES2.Save<int>(MotoState.kill,"killkill");
			ES2.Save<int>(MotoState.nitro,"ninitro");
			ES2.Save<int>(MotoState.coin,"coincoin");
			ES2.Save<int>(MotoState.highScore,"diemcaooo");
			break;
		case 5:
			ES2.Save<bool>(MotoState.check_sound,"ktamthanh");
			ES2.Save<bool>(MotoState.check_vibrate,"ktrunggg");
			break;
		case 6:
			ES2.Save<int>(MotoState.gold,"goldandc");
			ES2.Save<int>(MotoState.dola,"dolaandc");
			break;
		case 7:
			ES2.Save<bool>(MotoState.check_ads,"checkads");
			break;
		case 8:
			// This flag goes to PlayerPrefs rather than ES2, so Start does not read it back.
			PlayerPrefs.SetInt("rate5",1);
			ES2.Save<int>(MotoState.gold,"goldandc");
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {

    }
}
