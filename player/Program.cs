// The console host that plays Unity's part: it builds the scene, runs frames and takes one
// command a line from standard input (see README.md).
using System;
using System.IO;

namespace Player
{
	public static class Program
	{
		public static int Main (string[] args)
		{
			string data = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "motobike-data");
			string scene = "loading111";
			for (int i = 0; i < args.Length; i++) {
				if (args [i] == "--data" && i + 1 < args.Length)
					data = args [++i];
				else
					scene = args [i];
			}
			Host.Logged += Console.WriteLine;
			Host.Start (data, scene);
			// Unity shows the scene's first frame before it takes any input.
			UnityEngine.Engine.Frame ();
			string line;
			while ((line = Console.ReadLine ()) != null) {
				if (!Host.Execute (line))
					break;
			}
			return 0;
		}
	}
}
