// Test helper: starts the player's scenes on a fresh data folder with the game's static state as
// it was at launch, runs the player's commands and reads the log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Player;
using UnityEngine;

public static class Game
{
	static Dictionary<FieldInfo, object> launch;

	public static string Data;

	public static List<string> Log { get { return Engine.Log; } }

	/// <summary>A new empty data folder, as on a first install.</summary>
	public static string NewData ()
	{
		string dir = Path.Combine (Path.GetTempPath (), "moto-test-" + Guid.NewGuid ().ToString ("N"));
		Directory.CreateDirectory (dir);
		return dir;
	}

	/// <summary>Writes a saved value into a data folder, as an earlier run would have.</summary>
	public static void Save<T> (string data, string key, T value)
	{
		Application.persistentDataPath = data;
		ES2.Save<T> (value, key);
	}

	/// <summary>Starts the player at a scene; data null means a fresh folder.</summary>
	public static void Start (string scene, string data = null)
	{
		ResetStatics ();
		Data = data ?? NewData ();
		UnityEngine.Random.seed = 1;
		Host.Start (Data, scene);
	}

	/// <summary>A run after the tutorial: the splash reads the saves, then gameplay starts; alone
	/// switches off the police and CallEnemy's riders, so the bike rides on its own.</summary>
	public static void Ride (string data = null, bool alone = false)
	{
		data = data ?? NewData ();
		Save (data, "checkfirst", false);
		Start ("loading111", data);
		Run ("wait 0.02");
		Host.Start (data, "gameplay");
		if (alone) {
			GameObject.Find ("Police").SetActive (false);
			GameObject.Find ("CallEnemy").SetActive (false);
		}
	}

	public static Transform Bike { get { return GameObject.Find ("Motorcycle").transform; } }

	/// <summary>A value the game saved in the current data folder.</summary>
	public static T Saved<T> (string key)
	{
		Application.persistentDataPath = Data;
		return ES2.Load<T> (key);
	}

	public static void Run (params string[] commands)
	{
		foreach (string c in commands)
			Host.Execute (c);
	}

	public static string Look () { return Host.Look (); }

	public static bool Logged (string text) { return Log.Exists (l => l.Contains (text)); }

	public static int Count (string text) { return Log.FindAll (l => l.Contains (text)).Count; }

	public static string Text (string label) { return Find<dfLabel> (label).Text; }

	public static T Find<T> (string name) where T : Component
	{
		GameObject go = GameObject.Find (name);
		return go == null ? null : go.GetComponent<T> ();
	}

	// Static fields of the game and the plugin stand-ins go back to their values at launch.
	static void ResetStatics ()
	{
		Assembly game = typeof (MotoState).Assembly;
		if (launch == null) {
			launch = new Dictionary<FieldInfo, object> ();
			foreach (Type t in game.GetTypes ()) {
				if (t.ContainsGenericParameters)
					continue;
				foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly)
						launch [f] = Copy (f.GetValue (null));
			}
		}
		foreach (KeyValuePair<FieldInfo, object> p in launch)
			p.Key.SetValue (null, Copy (p.Value));
	}

	static object Copy (object v)
	{
		if (v is Array)
			return ((Array)v).Clone ();
		if (v is IList && v.GetType ().IsGenericType) {
			IList list = (IList)Activator.CreateInstance (v.GetType ());
			foreach (object o in (IList)v)
				list.Add (o);
			return list;
		}
		return v;
	}
}
