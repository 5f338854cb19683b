// Stand-in for Easy Save 2, which is not in the repository: each key is one plain text file in
// the data folder (Application.persistentDataPath) holding the value in invariant form (True or
// False, 42, 1.5), so saves survive a restart and a run can be given a saved state by writing
// such files.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class ES2
{
	public static void Save<T>(T value, string key)
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(PathOf(key), Format(value));
	}

	public static T Load<T>(string key)
	{
		string text = File.ReadAllText(PathOf(key)).Trim();
		if (typeof(T) == typeof(float))
			return (T)(object)float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
		return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
	}

	public static bool Exists(string key)
	{
		return File.Exists(PathOf(key));
	}

	static string PathOf(string key)
	{
		return Path.Combine(Application.persistentDataPath, key);
	}

	static string Format(object value)
	{
		if (value is float)
			return ((float)value).ToString("R", CultureInfo.InvariantCulture);
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
