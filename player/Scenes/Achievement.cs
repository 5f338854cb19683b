// Scene builder for the level Achievement (to be written).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static void Achievement ()
		{
		}
	}
}
