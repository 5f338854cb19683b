// Scene builder for the level ShowR (to be written).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void ShowR ()
		{
		}
	}
}
