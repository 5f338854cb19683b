// Scene builder for the level Gameplay (to be written).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void Gameplay ()
		{
		}
	}
}
