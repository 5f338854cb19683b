using UnityEngine;

// Xử lý trạng thái xe và giao diện nào chuyển đến màn hìng tiếp theo
public class MotoState : MonoBehaviour {
	public static bool checkFirstPlay = true; // kiểm tra xem khi lần đầu chơi game thì xuất hiện các phần upgrade
	/// <summary>
	/// Selections are 1-based; arrays are read with state - 1.
	/// </summary>
	public static int state_moto = 1; // Biến trạng thái xe
	public static int state_coldWeapon = 1; // Biến trạng thái loại vũ khí lạnh
	public static int state_hotWeapon = 1; // Biến trạng thái vũ khí nóng

	public static int check_achievement_view = 0; //Biến kiểm tra trạng thái achievement
	public static int check_tj = 0; //Biến kiểm tra trạng thái taskjob
	public static bool check_ads = true; //Biến kiểm tra trạng thái ads
	/// <summary>
	/// Loading reads this to choose the scene to load.
	/// </summary>
	public static string NameScreen="ShowR"; //Tên giao diện hiện tại

	/// <summary>
	/// The bike arrays line up: bike n uses index n - 1. Bike 1 starts owned and costs 0.
	/// </summary>
	public static bool[] buyMoto=new bool[6]{true,false,false,false,false,false}; //Biến kiểm tra trạng thái từng xe xem đã được mua hay chưa
	public static int[] costCoinMoto=new int[6]{0,2000,8000,20000,25000,55000}; //Giá của từng xe tính bằng coin
	public static int[] costMoneyMoto=new int[6]{0,10,35,90,180,220}; //Giá của từng xe tính bằng tiền (chưa dùng đên)
	public static int[] soluongdan = new int[4]{5,6,7,8}; //Số lượng follow được quy định cho từng loại vũ khí có lực sát thương lạnh
	public static int[] soluonggay = new int[4]{4,6,6,7}; //Số lượng gậy tương ứng trong vũ khí có lực sát thương lạnh
	public static int[] damegay = new int[4]{5,10,15,20}; //Số lực lượng sát thương tương ứng trong gậy
	/// <summary>
	/// Indexed by state_hotWeapon - 1. Against taxi hp 75, only 100 and 150 kill in one shot.
	/// </summary>
	public static int[] damesung = new int[4]{50,75,100,150}; //Số lực lượng sát thương của vũ khí nóng
	public static int soluongkhien = 2; //Số kiên ban đầu của player

	public static bool check_hien_tip = true; // tắt hiển thị về tip khi chuyển sang chơi game tiếp theo

	//Các thông số
	public static bool check_sound = true;
	public static bool check_vibrate = true;
	public static bool itemNitro = false;
	public static bool itemBlood = false;
	public static int gold = 200;
	public static int dola = 0;
	public static float distance = 0;
	public static int kill = 0;
	public static int nitro = 0;
	public static int coin = 0;
	public static int highScore = 0;
	
	public static bool[] buyColdWeapon = new bool[4]{true,false,false,false}; //mảng kiểm tra vũ khí lạnh đã được mua hay chưa
	public static bool[] buyHotWeapon = new bool[4]{true,false,false,false}; //mảng kiểm tra vũ khí nóng đã được mua hay chưa
													    
	/// <summary>
	/// Seven entries, saved as statennv0 to statennv6.
	/// </summary>
	public static int[] stateDistance = new int[7]; //Trạng thái xem nhân vật đã đạt đựoc thức tế hay chưa
}
