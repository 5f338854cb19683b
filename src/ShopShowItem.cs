/*
 * Shows a rotating set of item models for whichever tab the dfTabstrip on this object has
 * selected, and keeps the gold label current using a thousands-separator formatter. Tab 0 shows
 * axe, gay, kiem and bua, tab 1 shows sung1 to sung4, and tab 2 hides every model. The static hien
 * flag, reset to true in Start, hides everything while it is false, whatever the tab.
 * StringReverseXor supplies the string reversal the formatter needs.
 */
using UnityEngine;
using System.Text;

public class ShopShowItem : MonoBehaviour {

	public GameObject  axe;
	public GameObject  gay;
	public GameObject  kiem;
	public GameObject  bua;
	public GameObject  sung1;
	public GameObject  sung2;
	public GameObject  sung3;
	public GameObject  sung4;
	public GameObject  set;
	/// <summary>
	/// Public and static, so any code can hide all models by setting it to false; Start restores it
	/// to true each time this component starts.
	/// </summary>
	public static bool hien = true;
	private dfLabel soVang;
	private dfTabstrip tapStrip;
	// Use this for initialization
	void Start () {
		hien =true;
		soVang = GameObject.Find ("Sovang").GetComponent<dfLabel> ();
		tapStrip = GetComponent<dfTabstrip> ();

	}
	
	// Update is called once per frame
	void Update () {

		soVang.Text = formatString (MotoState.gold);
		if (tapStrip .SelectedIndex  == 0 && hien) {
			axe.SetActive (true);
			// Each visible model turns 60 degrees per second about its z axis, scaled by frame
			// time so the speed does not depend on frame rate.
			axe.transform .Rotate (new Vector3 (0, 0, 1)*60*Time.deltaTime ); 
			gay.SetActive (true);
			gay.transform .Rotate (new Vector3 (0, 0, 1)*60*Time.deltaTime); 
			kiem.SetActive (true);
			kiem.transform .Rotate (new Vector3 (0, 0, 1)*60*Time.deltaTime); 
			bua.SetActive (true);
			bua.transform .Rotate (new Vector3 (0, 0, 1)*60*Time.deltaTime);
			sung1.SetActive (false);
			sung2.SetActive (false);
			sung3.SetActive (false);
			sung4.SetActive (false);
			set.SetActive (true);
		}
		else if (tapStrip .SelectedIndex  == 1 && hien) {
			axe.SetActive (false);
			gay.SetActive (false);
			kiem.SetActive (false);
			bua.SetActive (false);
			sung1.SetActive (true);
			sung1.transform .Rotate (new Vector3 (0, 0, 1)*60*Time.deltaTime);
			sung2.SetActive (true);
			sung2.transform .Rotate (new Vector3 (0, 0, 1)*60* Time.deltaTime);
			sung3.SetActive (true);
			sung3.transform .Rotate (new Vector3 (0, 0, 1)*60*Time.deltaTime);
			sung4.SetActive (true);
			sung4.transform .Rotate (new Vector3 (0, 0, 1)*60*Time.deltaTime);
			set.SetActive (true);
		}
		else if (tapStrip .SelectedIndex  == 2 || !hien){
			axe.SetActive (false);
			gay.SetActive (false);
			kiem.SetActive (false);
			bua.SetActive (false);
			sung1.SetActive (false);
			sung2.SetActive (false);
			sung3.SetActive (false);
			sung4.SetActive (false);
			set.SetActive (false);
		}

	}
	/// <summary>
	/// Same comma formatter as in ShopControl: 98765 is built as 567,89 and then reversed to
	/// 98,765.
	/// </summary>
	public  string formatString( int numb){
		StringBuilder sb = new StringBuilder ();
		string charReplace = ",";
		string strNumb = numb.ToString ();
		int countChar=0;
		for(int i = strNumb.Length-1; i>=0; i--){
			countChar++;
			if(countChar%3==0 && countChar != strNumb.Length){
				sb.Append(strNumb[i]);
				sb.Append(charReplace);
			}
			else{
				sb.Append(strNumb[i]);
			}
		}
		
		return StringReverseXor.ReverseXor (sb.ToString ());
	}
}
/// <summary>
/// Two reversals of a copied char array: ReverseXor swaps each pair of ends with three XOR steps,
/// and ReverseNormal uses a temporary. Both return null for null and leave the middle character of
/// an odd-length string in place.
/// </summary>
public class StringReverseXor
{
	/// <summary>
	/// Returns the reversed version of the given string.
	/// </summary>
	/// <param name="s">A string to be reversed.</param>
	/// <returns>The reversed version of s</returns>
	public static string ReverseXor(string s)
	{
		if (s == null) // we can just throw a NullReferenceException too.
		{
			return null;
		}
		char[] tmp = s.ToCharArray();
		int limit = s.Length - 1; // limit is s.Length - 1, because we start from zero.
		// i and limit move toward each other and stop when they meet, so i never equals limit;
		// XOR-swapping a slot with itself would zero it. An empty string gives limit -1, so the
		// loop does not run.
		for (int i = 0; i < limit; i++,limit--)
		{
			tmp[i] ^= tmp[limit];
			tmp[limit] ^= tmp[i];
			tmp[i] ^= tmp[limit];
		}
		return new string(tmp);
	}



	public static string ReverseNormal(string s)
	{
		if (s == null) // we can just throw a NullReferenceException too.
		{
			return null;
		}
		char[] tmp = s.ToCharArray();
		// j is half the length rounded down, so for length 5 the loop swaps positions 0 with 4 and
		// 1 with 3.
		int j = (tmp.Length / 2);
		char swap;
		for (int i = 0; i < j; i++)
		{
			swap = tmp[i];
			tmp[i] = tmp[tmp.Length - i - 1];
			tmp[tmp.Length - i - 1] = swap;
		}
		
		return new string(tmp);
	}
}
