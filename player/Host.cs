// Carries out the player's commands on the engine stand-in: click, down, up, key escape, touch,
// tilt, wait, look and quit. Tests drive the game through the same class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace Player
{
	public static class Host
	{
		static bool hooked;

		public static event Action<string> Logged;

		/// <summary>Empties the engine, points saves at the data folder and loads the first scene.</summary>
		public static void Start (string dataFolder, string scene)
		{
			if (!hooked) {
				Engine.Logged += line => {
					if (Logged != null)
						Logged (line);
				};
				hooked = true;
			}
			Engine.Reset ();
			Directory.CreateDirectory (dataFolder);
			Application.persistentDataPath = dataFolder;
			Scenes.Register ();
			Engine.LoadLevelNow (scene);
		}

		/// <summary>Runs one command; false once the player should stop.</summary>
		public static bool Execute (string line)
		{
			string[] words = line.Trim ().Split (new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return true;
			string arg = words.Length > 1 ? words [1].Trim () : "";
			switch (words [0]) {
			case "click":
			case "down":
			case "up":
				Control (words [0], arg);
				break;
			case "key":
				if (arg == "escape")
					Input.PressKey (KeyCode.Escape);
				else
					Say ("Unknown key: " + arg);
				Engine.Frame ();
				break;
			case "touch":
				string[] xy = arg.Split (' ');
				Input.Tap (Number (xy [0]), Number (xy [xy.Length - 1]));
				Engine.Frame ();
				break;
			case "tilt":
				Input.acceleration = new Vector3 (Number (arg), 0f, 0f);
				break;
			case "wait":
				Engine.Run (Number (arg));
				break;
			case "look":
				Say (Look ());
				break;
			case "quit":
				return false;
			default:
				Say ("Unknown command: " + line.Trim ());
				break;
			}
			return !Application.quitRequested;
		}

		static float Number (string s) { return float.Parse (s, CultureInfo.InvariantCulture); }

		static void Say (string text)
		{
			if (Logged != null)
				Logged (text);
		}

		// A click, mouse down or up on a DF-GUI control, then one frame for the scripts to answer.
		static void Control (string what, string name)
		{
			dfControl control = dfControl.Find (name);
			if (control == null) {
				Say ("No active control named " + name);
				return;
			}
			try {
				bool taken = what == "click" ? control.Click () : what == "down" ? control.MouseDown () : control.MouseUp ();
				if (!taken)
					Say (name + " is disabled");
			} catch (Exception e) {
				Debug.LogException (e);
			}
			Engine.Frame ();
		}

		/// <summary>The level, the active DF-GUI controls, the active models (objects with a renderer),
		/// GUITextures (screen rect, origin bottom left), particles, and what OnGUI drew in the last frame.</summary>
		public static string Look ()
		{
			StringBuilder sb = new StringBuilder ();
			sb.Append ("Level: ").Append (Application.loadedLevelName).Append ('\n');
			foreach (dfControl c in UnityEngine.Object.FindObjectsOfType (typeof(dfControl))) {
				sb.Append ("  ").Append (c.name).Append (" [").Append (c.GetType ().Name).Append (']');
				if (c is dfLabel)
					sb.Append (" text=\"").Append (((dfLabel)c).Text).Append ('"');
				if (c is dfButton)
					sb.Append (" text=\"").Append (((dfButton)c).Text).Append ('"');
				if (c is dfSprite)
					sb.Append (" sprite=").Append (((dfSprite)c).SpriteName).Append (" fill=").Append (((dfSprite)c).FillAmount.ToString ("0.##", CultureInfo.InvariantCulture));
				if (!c.IsEnabled)
					sb.Append (" disabled");
				Vector3 p = c.RelativePosition;
				sb.Append (string.Format (CultureInfo.InvariantCulture, " at ({0:0},{1:0}) z={2}", p.x, p.y, c.ZOrder)).Append ('\n');
			}
			foreach (Renderer r in UnityEngine.Object.FindObjectsOfType (typeof(Renderer))) {
				Vector3 p = r.transform.position, e = r.transform.eulerAngles;
				sb.Append (string.Format (CultureInfo.InvariantCulture, "  model {0} at ({1:0.#},{2:0.#},{3:0.#}) rot ({4:0},{5:0},{6:0})", r.name, p.x, p.y, p.z, e.x, e.y, e.z));
				if (r.sharedMaterial != null)
					sb.Append (string.Format (CultureInfo.InvariantCulture, " {0} alpha {1:0.00}", r.sharedMaterial.name, r.sharedMaterial.color.a));
				sb.Append ('\n');
			}
			foreach (GUITexture g in UnityEngine.Object.FindObjectsOfType (typeof(GUITexture)))
				if (g.enabled) {
					Rect r = g.GetScreenRect ();
					sb.Append (string.Format (CultureInfo.InvariantCulture, "  guitexture {0} {1} at ({2:0},{3:0}) size {4:0}x{5:0}\n", g.name, g.texture == null ? "(none)" : g.texture.name, r.x, r.y, r.width, r.height));
				}
			foreach (ParticleEmitter e in UnityEngine.Object.FindObjectsOfType (typeof(ParticleEmitter))) {
				sb.Append ("  particles ").Append (e.name);
				foreach (Particle p in e.particles)
					sb.Append (string.Format (CultureInfo.InvariantCulture, " ({0:0.#},{1:0.#},{2:0.#})", p.position.x, p.position.y, p.position.z));
				sb.Append ('\n');
			}
			foreach (string d in GUI.drawn)
				sb.Append ("  gui ").Append (d).Append ('\n');
			return sb.ToString ().TrimEnd ('\n');
		}
	}
}
