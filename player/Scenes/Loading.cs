// Scene builder for the level Loading (to be written).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void Loading ()
		{
		}
	}
}
