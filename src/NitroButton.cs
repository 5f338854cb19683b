using UnityEngine;

/// <summary>
/// Same hover swap as GunButton for the nitro button.
/// </summary>
public class NitroButton : MonoBehaviour
{
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	
	public bool touch;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!touch) {
			guiTexture.texture = normalTexture;
		} else {
			guiTexture.texture = rollOverTexture;
		}
	}
}
