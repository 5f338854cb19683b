/*
 * Acts as a menu button on a GUITexture: swaps between two textures on mouse hover and, when
 * released, either quits or loads levelToLoad.
 */
using UnityEngine;

public class MainMenuBtns : MonoBehaviour {

	public string levelToLoad;
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	public bool quitButton;
	
	void Update () {
		
	}

	void OnMouseEnter()
	{
		guiTexture.texture = rollOverTexture;
	}
	void OnMouseExit()
	{
		guiTexture.texture = normalTexture;
	}
	void OnMouseUp()
	{
		if(quitButton){
			Application.Quit();
		}else{
			Application.LoadLevel(levelToLoad);
		}
	}
}
