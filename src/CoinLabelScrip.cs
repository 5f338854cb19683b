/*
 * Shows the gold total in its own dfLabel and animates gains. AddCoin writes the new total to
 * MotoState.gold at once, then Update counts the shown number up to it. Meanwhile a floating
 * vangcong label fades in and rises.
 */
using UnityEngine;

public class CoinLabelScrip : MonoBehaviour {


	public GameObject vangcong;
	
	private float coin ;
	private bool add;
	private int coinAdd;
	private float coinSum;
	private dfLabel gameObjectDflabel ;
	private dfLabel vangCongLabelFind;
	// Use this for initialization
	void Start () {
		coin = MotoState.gold;
		gameObjectDflabel = this.GetComponent<dfLabel>();
		vangCongLabelFind = vangcong.GetComponent<dfLabel> ();
		vangcong.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// Text is set before the increment, so the label shows the previous frame's count.
		gameObjectDflabel.Text = formatString((int)coin);
		if (add)
		{
				if (coin < coinSum)
				{	
						// Counts at coinAdd per second, so each gain takes about one second: 100 +
						// 50 reaches 150 after 1 s. An overlapping gain sets the rate to its own
						// amount.
						coin += coinAdd*Time.deltaTime;
						vangCongLabelFind.Opacity+=Time.deltaTime;
						vangCongLabelFind.RelativePosition=new Vector2(vangCongLabelFind.RelativePosition.x,vangCongLabelFind.RelativePosition.y-Time.deltaTime*10);
				}
				else{
						// Ends exactly on the total and restores the floating label's size, font
						// size and start position for the next gain.
						coin = coinSum;
						vangCongLabelFind.Size=new Vector2(135,25);
						vangCongLabelFind.Font.FontSize=21;
						
						add = false;
						vangCongLabelFind.RelativePosition=new Vector2(23,62);
						vangcong.SetActive (false);
					
				}
			
		}
		
		
	}
	
	/// <summary>
	/// Start must have run first, since it finds the floating label.
	/// </summary>
	public void AddCoin(int coinAdd, Vector2 toado){
		vangcong.SetActive(true);
		vangCongLabelFind.RelativePosition=toado;
		vangCongLabelFind.Text = "+"+coinAdd;
		vangCongLabelFind.Opacity=0;
		// A gain arriving mid-animation adds to the total still being counted up to, so none of
		// the earlier one is lost.
		coinSum = (add ? coinSum : coin)+coinAdd;
		this.coinAdd = coinAdd;
		add=true;
		MotoState.gold = (int)coinSum;
	}
	public string formatString(int numb)
		{
				System.Text.StringBuilder formattedNumber = new System.Text.StringBuilder ();
				string sep = ",";
				string strNumber = numb.ToString ();
				int size = 0;
				
				// Walks digits from the right, adding a comma after every third unless it is the
				// last: 1234567 gives 765,432,1, and the size check keeps a comma off the end for
				// 123456.
				for (int num = strNumber.Length-1; num >= 0; num--) {
						size++;
						if (((size % 3) == 0) && size != strNumber.Length) {
								formattedNumber.Append(strNumber[num]);
								formattedNumber.Append (sep);
						} else {
								formattedNumber.Append (strNumber [num]);
						}
				}
				return StringReverseXor.ReverseXor (formattedNumber.ToString ());
		}
}
