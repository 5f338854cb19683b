// Scene builder for the level Shop (to be written).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void Shop ()
		{
		}
	}
}
