/*
 * Claims an achievement tier when its button is clicked. It plays the shared click sound, adds the
 * button's position within its panel to the panel's own position (with 35 more on y), and starts
 * the parent AchievementScrip's AddAchi coroutine with that point.
 */
using UnityEngine;

public class AchiButtonGet : MonoBehaviour {
	public GameObject firework;
	private Vector2 toado;
	/// <summary>
	/// Static, so it is looked up once and shared by every claim button.
	/// </summary>
	static SoundClick soundClick;
	private AchievementScrip achiScript;
	private dfButton buttons;
	private dfPanel panels;
	void Start () {
		if (!soundClick) 
			soundClick = GameObject.Find ("UI Camera").GetComponent<SoundClick>();
		buttons = GetComponent<dfButton> ();
		panels = transform.parent.GetComponent<dfPanel> ();
		if(!achiScript) achiScript = transform.parent.GetComponent<AchievementScrip> ();
	}
	
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		
		soundClick.play_click ();
		toado = new Vector2(buttons.RelativePosition.x + panels.RelativePosition.x, buttons.RelativePosition.y + panels.RelativePosition.y + 35);
		Debug.Log (toado);
		// Set before the coroutine starts, so AddAchi's refresh keeps this button disabled until
		// it clears the flag.
		achiScript.getAchi = true;
		StartCoroutine (achiScript.AddAchi(toado));
	}
}
