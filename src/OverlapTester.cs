/*
 * Static point-in-rectangle tests with inclusive edges.
 */
using UnityEngine;

public class OverlapTester : MonoBehaviour
{
	public OverlapTester ()
	{
	}
	public static bool pointInRectangle(Rect r,Vector2 p) {		return r.x <= p.x &&		r.x + r.width >= p.x &&		r.y <= p.y &&		r.y + r.height >= p.y;	}
	public static bool pointInRectangle(Rect r,float x,float y) {		return r.x <= x &&		r.x + r.width >= x &&		r.y <= y &&		r.y + r.height >= y;	}
	/// <summary>
	/// Flips y to screenHeight minus p.y before testing; with a height of 480, a p.y of 100 is
	/// tested as 380.
	/// </summary>
	public static bool pointInRectangle(Rect r,Vector2 p,int screenHeight) {		return r.x <= p.x &&		r.x + r.width >= p.x &&		r.y <= screenHeight-p.y &&		r.y + r.height >= screenHeight-p.y;	}}
