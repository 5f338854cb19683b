/*
 * Drives one achievement row. The type field, 1 to 7, picks a category, and type - 1 indexes both
 * the tier lists built by CreatAchievement and the shared stateDistance array, whose entry is the
 * index of the next unclaimed tier. Start reads the player's progress for that category from
 * MotoState and fills the row's child labels, sprites and Get button from that tier. AddAchi,
 * started by the row's button, pays out a tier, moves to the next one and copies the tier indices
 * back to MotoState. FixedUpdate then animates the progress bar down toward the new ratio.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AchievementScrip : MonoBehaviour {
	/// <summary>
	/// Category of this row, from 1 to 7 matching the constants below; any other value puts every
	/// type - 1 index outside the arrays.
	/// </summary>
	public int type; 
	private int RUN = 1;
	private int KILL = 2;
	private int NITRO = 3;
	private int COIN = 4;
	private int COLDWEAPON = 5;
	private int HOTWEAPON = 6;
	private int MOTOR = 7;
	int current=0;
	int target =0;
	/// <summary>
	/// Set by the row's button before AddAchi runs; while it is true, a refresh keeps the Get
	/// button disabled and the coin icon grey.
	/// </summary>
	public bool getAchi=false;
	List<AchievementObject> distanceAchievement  = new  List<AchievementObject>();
	List<AchievementObject> killAchievement  = new  List<AchievementObject>();
	List<AchievementObject> nitroAchievement = new  List<AchievementObject>();
	List<AchievementObject> coinAchievement = new  List<AchievementObject>();
	List<AchievementObject> coldAchievement = new  List<AchievementObject>();
	List<AchievementObject> hotAchievement = new  List<AchievementObject>();
	List<AchievementObject> motorAchievement = new  List<AchievementObject>();
	/// <summary>
	/// Seven tier lists, one per category, indexed by type - 1 and filled by CreatAchievement.
	/// </summary>
	List<AchievementObject>[] listAchievement;
	/// <summary>
	/// Static, so all rows share it; each row's Start replaces it with a fresh copy of
	/// MotoState.stateDistance, and every row then reads and writes the array created last.
	/// </summary>
	public static int[] stateDistance;
	bool checkFill = false;
	/// <summary>
	/// dich is the fill ratio the bar animates toward; tiendo is the fill currently shown, which
	/// starts full and afterwards keeps the last value it reached.
	/// </summary>
	float dich;
	float tiendo = 1;
	/// <summary>
	/// Created once in Start and reused by every yield in AddAchi.
	/// </summary>
	WaitForSeconds delay1s;
	WaitForSeconds	delay2s;
	void Start () {
		delay1s=new WaitForSeconds(1);
		delay2s=new WaitForSeconds(2);
		listAchievement = new List<AchievementObject>[7];
		stateDistance= new int[7];
		for(int i=0;i<7;i++){
			listAchievement[i]= new List<AchievementObject>();
			stateDistance[i]=MotoState.stateDistance[i];
		}//for
		current = 0;
		if (type == RUN) {
			current = (int)MotoState.distance;
		}//if
		if (type == KILL) {
			current = MotoState.kill;
		}//if
		if (type == NITRO) {
			current = MotoState.nitro;
		}//if
		if (type == COIN) {
			current = MotoState.coin;
		}//if
		if (type == COLDWEAPON) {
			// Counts purchases starting from -1, so current is one less than the number bought:
			// with two of four bought, current is 1 and meets the single tier's target of 1.
			int tam = -1;
			for(int i=0;i<4;i++){
				if(MotoState.buyColdWeapon[i])
					tam++;
			}//for
			current =tam ;
		}//if
		if (type == HOTWEAPON) {
			int tam = -1;
			for(int i=0;i<4;i++){
				if(MotoState.buyHotWeapon[i])
					tam++;
			}//for
			current =tam ;
		}//if
		if (type == MOTOR) {
			int tam = -1;
			for(int i=0;i<6;i++){
				if(MotoState.buyMoto[i])
					tam++;
			}//for
			current =tam ;
		}//if
		// Must run before the lookups below, which index the lists it fills.
		CreatAchievement ();
		// Every tier of this category is claimed: show the last tier's name and target with a
		// disabled "Done" button and the coin icon hidden.
		if (stateDistance [type - 1] >= listAchievement [type - 1].Count) {
			target = (int)(listAchievement [type - 1] [listAchievement [type - 1].Count - 1].target);
			foreach (Transform child in transform) {
				
				if (child.name == ("Get")) {
					child.GetComponent<dfButton>().IsEnabled = false;
					child.GetComponent<dfButton>().Text = "Done";
				}//if
				if (child.name == ("iconCoin")) {
					child.GetComponent<dfSprite>().SpriteName = "none";
					child.GetComponent<dfSprite>().ZOrder = 6;
				}//if
				
				if (child.name == ("chitieu")) {
					child.GetComponent<dfLabel>().Text = current + "/" + target;
				}//
				if (child.name == ("tiendo")) {
					// Both operands are cast so the division is not integer division, which would
					// give 0 for any partial progress.
					child.GetComponent<dfSprite>().FillAmount = (float)current/(float)target;
				}//if
				if (child.name == ("Name")) {
					child.GetComponent<dfLabel>().Text = listAchievement [type - 1] [listAchievement [type - 1].Count - 1].namee;
				}//if
				if (child.name == ("info")) {
					
					child.GetComponent<dfLabel>().Text = listAchievement [type - 1] [listAchievement [type - 1].Count - 1].info;
				}//if
			}//foreach
		}//if
		else {
			// Show the next unclaimed tier. Example: RUN with best distance 6000 and
			// stateDistance[0] = 1 gives target 5000 and label "6000/5000", and the Get button
			// stays enabled showing the 500 reward.
			target = (int)(listAchievement [type - 1] [stateDistance [type - 1]].target);
			foreach (Transform child in transform) {
				
				if (child.name == ("chitieu")) {
					child.GetComponent<dfLabel>().Text = current + "/" + target;
				}//
				if (child.name == ("tiendo")) {
					child.GetComponent<dfSprite>().FillAmount = (float)current/(float)target;
				}
				if (child.name == ("iconCoin")) {
					child.GetComponent<dfSprite>().ZOrder = 6;
					// A tier not yet reached, or a claim still in progress, dims the icon and
					// disables the button.
					if(current<target||getAchi){
						child.GetComponent<dfSprite>().Color=new Color32(80,80,80,255);
					}
				}//if
				if (child.name == ("Get")) {
					child.GetComponent<dfButton>().Text=listAchievement [type - 1] [stateDistance [type - 1]].coin+"";
					if(current<target||getAchi){
						child.GetComponent<dfButton>().IsEnabled=false;
					}
				}//if
				
				if (child.name == ("tiendo")) {
					child.GetComponent<dfSprite>().FillAmount = (float)current/(float)target;
				}//if
				if (child.name == ("Name")) {
					child.GetComponent<dfLabel>().Text = listAchievement [type - 1] [stateDistance [type - 1]].namee;
				}//
				if (child.name == ("info")) {
					
					child.GetComponent<dfLabel>().Text = listAchievement [type - 1] [stateDistance [type - 1]].info;
				}
			}//foreach
		}
	}//start
	
	void FixedUpdate(){
		if(checkFill){
			// Lowers the shown fill by 0.1 per second of fixed time: with a 0.02 s step that is
			// 0.002 per call, so going from 1 to 0.5 takes 250 calls, or 5 seconds. At or below
			// dich it snaps to dich and stops.
			if(tiendo>dich)
				tiendo = tiendo - Time.deltaTime*0.1f;
			else{
				tiendo = dich;
				checkFill=false;
			}
			foreach (Transform child in transform) {
				
				if (child.name == ("tiendo")) {
					child.GetComponent<dfSprite>().FillAmount =tiendo;
				}//if
			}//foreach
		}//if
	}//fu
	
	/// <summary>
	/// Builds the tier table: nine distance tiers, six each for kills, nitro and coins, and one
	/// each for cold weapons, guns and motors. Each entry has a name, a description, a target and a
	/// coin reward. stateDistance walks each list by index, so list order is claim order.
	/// </summary>
	void CreatAchievement(){
		AchievementObject temp = new AchievementObject (RUN, "Runer", "Run 2,000m", MotoState.distance, 2000, 200, false);
		
		listAchievement [0].Add (temp);
		temp = new AchievementObject (RUN, "Fugitive", "Run 5,000m", MotoState.distance, 5000, 500, true);
		
		listAchievement [0].Add (temp);
		temp = new AchievementObject (RUN, "Never give up", "Run 9,000m", MotoState.distance, 9000, 900, false);
		
		listAchievement [0].Add (temp);
		temp = new AchievementObject (RUN, "Marathoner", "Run 11,0000m", MotoState.distance, 11000, 1100, false);
		
		listAchievement [0].Add (temp);
		temp = new AchievementObject (RUN, "Like a wind", "Run 15,000m", MotoState.distance, 15000, 1500, false);
		
		listAchievement [0].Add (temp);
		temp = new AchievementObject (RUN, "Flash", "Run 20,000m", MotoState.distance, 20000, 2000, false);
		
		listAchievement [0].Add (temp);
		temp = new AchievementObject (RUN, "Reverse Flash", "Run 25,000m", MotoState.distance, 25000, 2500, false);
		
		listAchievement [0].Add (temp);
		temp = new AchievementObject (RUN, "Speed of light", "Run 30,000m", MotoState.distance, 30000, 3000, false);
		
		listAchievement [0].Add (temp);
		temp = new AchievementObject (RUN, "King of Speed", "Run 50,000m", MotoState.distance, 50000, 5000, false);
		
		listAchievement [0].Add (temp);
		temp = new AchievementObject (KILL, "First Blood", "Kill 50 motors", MotoState.kill, 50, 100, false);
		
		listAchievement [1].Add (temp);
		temp = new AchievementObject (KILL, "Double kill", "Kill 100 motors", MotoState.kill, 100, 200, false);
		
		listAchievement [1].Add (temp);
		temp = new AchievementObject (KILL, "Triple Kill", "Kill 200 motors", MotoState.kill, 200, 1000, false);
		
		listAchievement [1].Add (temp);
		temp = new AchievementObject (KILL, "Quadra Kill", "Kill 500 motors", MotoState.kill, 500, 5000, false);
		
		listAchievement [1].Add (temp);
		temp = new AchievementObject (KILL, "Ghost Rider", "Kill 700 motors", MotoState.kill, 700, 10000, false);
		
		listAchievement [1].Add (temp);
		temp = new AchievementObject (KILL, "Legendary", "Kill 1,000 motors", MotoState.kill, 1000, 15000, false);
		
		listAchievement [1].Add (temp);
		temp = new AchievementObject (NITRO, "Lucky", "Collect 50 nitro", MotoState.nitro, 50, 100, false);
		
		listAchievement [2].Add (temp);
		temp = new AchievementObject (NITRO, "Nitro Collector", "Collect 100 nitro", MotoState.nitro, 100, 300, false);
		
		listAchievement [2].Add (temp);
		temp = new AchievementObject (NITRO, "More Nitro...", "Collect 300 nitro", MotoState.nitro, 300, 500, false);
		
		listAchievement [2].Add (temp);
		temp = new AchievementObject (NITRO, "Seeker", "Collect 500 nitro", MotoState.nitro, 500, 1000, false);
		
		listAchievement [2].Add (temp);
		temp = new AchievementObject (NITRO, "Wanderer", "Collect 1,000 nitro", MotoState.nitro, 1000, 1500, false);
		
		listAchievement [2].Add (temp);
		temp = new AchievementObject (NITRO, "King of Road", "Collect 2,000 nitro", MotoState.nitro, 2000, 5000, false);
		
		listAchievement [2].Add (temp);
		
		temp = new AchievementObject (COIN, "First Coin", "Collect 100 coins", MotoState.coin, 100, 500, false);
		
		listAchievement [3].Add (temp);
		temp = new AchievementObject (COIN, "Coin Collector", "Collect 500 coins", MotoState.coin, 500, 1000, false);
		
		listAchievement [3].Add (temp);
		temp = new AchievementObject (COIN, "Don't Stop", "Collect 1,000 coins", MotoState.coin, 1000, 2000, false);
		
		listAchievement [3].Add (temp);
		temp = new AchievementObject (COIN, "The Rich", "Collect 5,000 coins", MotoState.coin, 5000, 3000, false);
		
		listAchievement [3].Add (temp);
		temp = new AchievementObject (COIN, "Thousandaires", "Collect 10,000 coins", MotoState.coin, 10000, 4000, false);
		
		listAchievement [3].Add (temp);
		temp = new AchievementObject (COIN, "Bounty Hunter", "Collect 15,000 coins", MotoState.coin, 15000, 5000, false);
		
		listAchievement [3].Add (temp);
		// These tiers get 0 progress here; the row compares Start's purchase count with their
		// target of 1.
		temp = new AchievementObject (COLDWEAPON, "First weapon", "Buy one cold weapon", 0, 1, 2000, false);
		
		listAchievement [4].Add (temp);
		temp = new AchievementObject (HOTWEAPON, "First gun", "Buy one gun", 0, 1, 2000, false);
		
		listAchievement [5].Add (temp);
		temp = new AchievementObject (MOTOR, "First Moto", "Buy one motor", 0, 1, 2000, false);
		
		listAchievement [6].Add (temp);
	}//CreatAchievement
	
	/// <summary>
	/// Pays out the current tier and advances the row; toado is the position handed to
	/// CoinLabelScrip.AddCoin for the reward. Once every tier is claimed, it does nothing but the
	/// final sync.
	/// </summary>
	public IEnumerator AddAchi(Vector2 toado) {
		if (stateDistance [type - 1] >= listAchievement [type - 1].Count) {
			
		}//if
		
		else {
			// Claiming the last tier: clear and disable the button and hide the icon first, then
			// pay after two seconds and step the index past the end, so the next Start takes the
			// "Done" branch.
			if(stateDistance [type - 1] == listAchievement [type - 1].Count -1){
				foreach (Transform child in transform) {
					if (child.name == ("Get")) {
						child.GetComponent<dfButton>().IsEnabled = false;
						child.GetComponent<dfButton>().Text = string.Empty;
					}//if
					if (child.name == ("iconCoin")) {
						child.GetComponent<dfSprite>().ZOrder = 6;
						child.GetComponent<dfSprite>().SpriteName = "none";
					}//if
				}
				yield return delay2s;
				
				((CoinLabelScrip)GameObject.Find ("sovang").GetComponent ("CoinLabelScrip")).AddCoin (listAchievement [type - 1] [stateDistance [type - 1]].coin,toado);
				stateDistance[type-1]++;
			}//if
			else{
				// The index advances before paying, so the reward comes from index - 1, the tier
				// just claimed. Example: RUN at distance 6000 with index 1 moves to 2, pays 500
				// coins and shows target 9000.
				stateDistance[type-1] = stateDistance[type-1]+1;
				((CoinLabelScrip)GameObject.Find ("sovang").GetComponent ("CoinLabelScrip")).AddCoin (listAchievement [type - 1] [stateDistance [type - 1]-1].coin,toado);
				target = (int)(listAchievement [type - 1] [stateDistance [type - 1]].target);
				checkFill = false;
				// When the new target is out of reach, the bar animates in FixedUpdate toward
				// current/target (6000/9000 ≈ 0.667 in the example); otherwise it is set at once.
				if(current<target){
					checkFill = true;
					dich = (float)current/(float)target;
				}
				foreach (Transform child in transform) {
					if (child.name == ("chitieu")) {
						child.GetComponent<dfLabel>().Text = current + "/" + target;
					}//
					if (child.name == ("tiendo")) {
						if(!checkFill)
							child.GetComponent<dfSprite>().FillAmount = (float)current/(float)target;
					}
					if (child.name == ("iconCoin")) {
						child.GetComponent<dfSprite>().ZOrder = 6;
						if(current<target||getAchi){
							child.GetComponent<dfSprite>().Color=new Color32(80,80,80,255);
						}
					}//if
					if (child.name == ("Get")) {
						
						// getAchi is still true here, so the button stays disabled and the icon
						// grey through the one-second pause even when the next tier is already
						// met.
						if(current<target||getAchi){
							child.GetComponent<dfButton>().IsEnabled=false;
						}
						child.GetComponent<dfButton>().Text=listAchievement [type - 1] [stateDistance [type - 1]].coin+(string.Empty);
						
					}//if
					if (child.name == ("Name")) {
						child.GetComponent<dfLabel>().Text = listAchievement [type - 1] [stateDistance [type - 1]].namee;
					}//if
					if (child.name == ("info")) {
						
						child.GetComponent<dfLabel>().Text = listAchievement [type - 1] [stateDistance [type - 1]].info;
					}//if
				}//foreach
				yield return delay1s;
				
				// After the pause, a next tier that is already reached becomes claimable at once:
				// the button is re-enabled and the icon turned white.
				getAchi=false;
				foreach (Transform child in transform) {
					if (child.name == ("Get")) {
						if(current>=target){
							child.GetComponent<dfButton>().IsEnabled=true;
						}//if
						
					}//if
					if (child.name == ("iconCoin")) {
						
						child.GetComponent<dfSprite>().ZOrder = 6;
						if(current>=target){
							child.GetComponent<dfSprite>().Color=Color.white;
						}//if
						
					}//if
				}//foreach
				
			}//else
		}//else
		// Runs on every call, including when nothing was claimed.
		for (int i=0;i<7;i++){
			MotoState.stateDistance[i]=stateDistance[i];
		}
	}//add
}
