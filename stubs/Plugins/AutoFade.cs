// Stand-in for the AutoFade helper script, which is not in the repository: it faded the screen
// to a color, loaded a level and faded back. The fade is drawing only, so this just loads.
using UnityEngine;

public static class AutoFade
{
	public static void LoadLevel(string name, float fadeOutTime, float fadeInTime, Color color)
	{
		Application.LoadLevel(name);
	}
}
