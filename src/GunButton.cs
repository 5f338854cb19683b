using UnityEngine;

/// <summary>
/// Swaps the GUITexture each frame to match touch; something else sets touch.
/// </summary>
public class GunButton : MonoBehaviour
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
