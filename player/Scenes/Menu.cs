// Scene builder for the level Menu (to be written).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void Menu ()
		{
		}
	}
}
