// Stand-in for the UnityEngine services the scripts in src/ call (Unity itself is not in the
// repository): Time, Application, Input, Screen, Debug, PlayerPrefs, Handheld, the immediate-mode
// GUI (which records what is drawn), audio, animation, cameras, renderers and textures. There is
// no device: sound, vibration and drawing are recorded for the host to print.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		static float scaledTime, frameDelta;
		internal static bool inFixed;
		internal static float fixedTime;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount;
		public static float realtimeSinceStartup;

		public static float time { get { return inFixed ? fixedTime : scaledTime; } }

		public static float deltaTime { get { return inFixed ? fixedDeltaTime : frameDelta; } }

		internal static void BeginFrame (float real)
		{
			frameCount++;
			realtimeSinceStartup += real;
			frameDelta = real * timeScale;
			scaledTime += frameDelta;
		}

		internal static void Reset ()
		{
			scaledTime = frameDelta = fixedTime = realtimeSinceStartup = 0f;
			frameCount = 0;
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
			inFixed = false;
		}
	}

	public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }

	public static class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel = -1;
		public static string persistentDataPath = Path.Combine (Path.GetTempPath (), "unity-data");
		/// <summary>
		/// Fixed at Android here, whatever machine runs the code, whereas Unity reports the
		/// platform actually running.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static List<string> openedURLs = new List<string> ();
		public static bool quitRequested;

		public static int levelCount { get { return Engine.SceneCount; } }

		public static void LoadLevel (string name) { Engine.RequestLoad (name, null); }

		public static AsyncOperation LoadLevelAsync (string name)
		{
			AsyncOperation op = new AsyncOperation ();
			Engine.RequestLoad (name, op);
			return op;
		}

		/// <summary>
		/// Here this only sets quitRequested and prints, whereas Unity closes the player.
		/// </summary>
		public static void Quit ()
		{
			quitRequested = true;
			Engine.Print ("Quit");
		}

		/// <summary>
		/// Records and prints the address instead of opening it in a browser as Unity does.
		/// </summary>
		public static void OpenURL (string url)
		{
			openedURLs.Add (url);
			Engine.Print ("OpenURL: " + url);
		}

		internal static void Reset ()
		{
			loadedLevelName = "";
			loadedLevel = -1;
			openedURLs.Clear ();
			quitRequested = false;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Print (message == null ? "Null" : message.ToString ()); }

		public static void LogError (object message) { Engine.Print ("Error: " + message); }

		public static void LogException (Exception e) { Engine.Print ("Error: " + e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace); }
	}

	public static class Handheld
	{
		public static int vibrations;

		/// <summary>
		/// Counts and prints instead of vibrating the device as Unity does.
		/// </summary>
		public static void Vibrate ()
		{
			vibrations++;
			Engine.Print ("Vibrate");
		}
	}

	/// <summary>
	/// Each key is a file named PlayerPrefs.&lt;key&gt; in the data folder, written at once, rather
	/// than Unity's platform preference store.
	/// </summary>
	public static class PlayerPrefs
	{
		static string FileOf (string key) { return Path.Combine (Application.persistentDataPath, "PlayerPrefs." + key); }

		static void Set (string key, string value)
		{
			Directory.CreateDirectory (Application.persistentDataPath);
			File.WriteAllText (FileOf (key), value);
		}

		static string Get (string key) { return File.Exists (FileOf (key)) ? File.ReadAllText (FileOf (key)) : null; }

		public static void SetInt (string key, int value) { Set (key, value.ToString (CultureInfo.InvariantCulture)); }

		public static int GetInt (string key, int defaultValue = 0)
		{
			string v = Get (key);
			return v == null ? defaultValue : int.Parse (v, CultureInfo.InvariantCulture);
		}
	}

	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Began = 0, Stationary = 2 }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int tapCount;
	}

	public static class Input
	{
		static List<KeyCode> keysUp = new List<KeyCode> ();
		static List<Touch> touchList = new List<Touch> ();
		static bool mouseUp;
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		static Dictionary<string, float> axes = new Dictionary<string, float> ();

		/// <summary>Host: sets an axis, such as "Horizontal", until set again.</summary>
		public static void SetAxis (string name, float value) { axes [name] = value; }

		/// <summary>Host: the key is released in the coming frame.</summary>
		public static void PressKey (KeyCode key) { keysUp.Add (key); }

		/// <summary>Host: a tap at screen pixels (origin bottom left) in the coming frame.</summary>
		public static void Tap (float x, float y)
		{
			// Here a tap begins and counts as a mouse release in the same frame, and lasts that
			// frame only. In Unity a touch moves through its phases over several frames, and the
			// release comes when the finger lifts.
			touchList.Add (new Touch { position = new Vector2 (x, y), phase = TouchPhase.Began, tapCount = 1 });
			mousePosition = new Vector3 (x, y, 0f);
			mouseUp = true;
		}

		/// <summary>Host: a finger kept down at screen pixels in the coming frame, after the frame of its Tap.</summary>
		public static void Hold (float x, float y)
		{
			touchList.Add (new Touch { position = new Vector2 (x, y), phase = TouchPhase.Stationary, tapCount = 1 });
		}

		internal static void EndFrame ()
		{
			keysUp.Clear ();
			touchList.Clear ();
			mouseUp = false;
		}

		internal static void Reset ()
		{
			EndFrame ();
			acceleration = Vector3.zero;
			mousePosition = Vector3.zero;
			axes.Clear ();
		}

		public static bool GetKeyUp (KeyCode key) { return keysUp.Contains (key); }

		public static bool GetMouseButtonUp (int button) { return button == 0 && mouseUp; }

		public static int touchCount { get { return touchList.Count; } }

		public static Touch GetTouch (int index) { return touchList [index]; }

		public static float GetAxis (string axisName)
		{
			float v;
			return axes.TryGetValue (axisName, out v) ? v : 0f;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width = 480;
		public static int height = 800;
		public static bool fullScreen;
		public static int sleepTimeout = SleepTimeout.SystemSetting;

		public static void SetResolution (int w, int h, bool full)
		{
			width = w;
			height = h;
			fullScreen = full;
		}

		internal static void Reset ()
		{
			width = 480;
			height = 800;
		}
	}

	// ---- immediate-mode GUI: records what is drawn this frame ----

	public enum TextAnchor { MiddleCenter = 4 }

	public class Font : Object
	{
		public Font (string name) { this.name = name; }
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>A blank placeholder of the given name and size.</summary>
		public Texture2D (string name, int width, int height) : this (width, height) { this.name = name; }
	}

	[Serializable]
	public class RectOffset
	{
		public int left, right, top, bottom;

		public RectOffset () { }
	}

	[Serializable]
	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor = Color.black;
	}

	[Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState ();
		public RectOffset padding = new RectOffset ();
		public Font font;
		public int fontSize;
		public TextAnchor alignment;

		public GUIStyle () { }
	}

	public enum EventType { MouseDown = 0, MouseUp = 1, MouseDrag = 3, Repaint = 7 }

	public class Event
	{
		public EventType type = EventType.Repaint;
		public Vector2 mousePosition;

		public static Event current = new Event ();
	}

	public static class GUI
	{
		/// <summary>What OnGUI drew this frame, one line an item, in screen pixels.</summary>
		public static List<string> drawn = new List<string> ();
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = Color.white;
		public static int depth;

		/// <summary>
		/// OnGUI sees one event a frame here: MouseUp when there is a touch, otherwise Repaint.
		/// Unity calls OnGUI once for each event, layout and repaint included.
		/// </summary>
		internal static void BeginFrame ()
		{
			drawn.Clear ();
			matrix = Matrix4x4.identity;
			color = Color.white;
			depth = 0;
			if (Input.touchCount > 0) {
				Event.current.type = EventType.MouseUp;
				Vector2 p = Input.GetTouch (0).position;
				Event.current.mousePosition = new Vector2 (p.x, Screen.height - p.y);
			} else
				Event.current.type = EventType.Repaint;
		}

		internal static void Reset ()
		{
			BeginFrame ();
			drawn.Clear ();
		}

		static Rect OnScreen (Rect r)
		{
			Vector3 a = matrix.MultiplyPoint3x4 (new Vector3 (r.x, r.y, 0f));
			Vector3 b = matrix.MultiplyPoint3x4 (new Vector3 (r.xMax, r.yMax, 0f));
			return new Rect (Mathf.Min (a.x, b.x), Mathf.Min (a.y, b.y), Mathf.Abs (b.x - a.x), Mathf.Abs (b.y - a.y));
		}

		static string Where (Rect r)
		{
			Rect s = OnScreen (r);
			return string.Format (CultureInfo.InvariantCulture, "at ({0:0},{1:0}) size {2:0}x{3:0}", s.x, s.y, s.width, s.height);
		}

		static string NameOf (Texture t) { return t == null ? "(none)" : (t.name == "" ? "texture" : t.name); }

		public static void Label (Rect position, string text) { drawn.Add ("label \"" + text + "\" " + Where (position)); }

		/// <summary>
		/// The style is ignored here, whereas Unity draws with it.
		/// </summary>
		public static void Label (Rect position, string text, GUIStyle style) { Label (position, text); }

		public static void Label (Rect position, Texture image) { drawn.Add ("image " + NameOf (image) + " " + Where (position)); }

		public static void Label (Rect position, Texture image, GUIStyle style) { Label (position, image); }

		public static void DrawTexture (Rect position, Texture image)
		{
			drawn.Add ("texture " + NameOf (image) + " " + Where (position) + (color.a < 1f ? string.Format (CultureInfo.InvariantCulture, " alpha {0:0.00}", color.a) : ""));
		}

		/// <summary>True when this frame's touch falls inside the button.</summary>
		public static bool Button (Rect position, string text)
		{
			drawn.Add ("button \"" + text + "\" " + Where (position));
			if (Input.touchCount == 0)
				return false;
			Vector2 p = Input.GetTouch (0).position;
			return OnScreen (position).Contains (new Vector2 (p.x, Screen.height - p.y));
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint)
		{
			Vector3 p = new Vector3 (pivotPoint.x, pivotPoint.y, 0f);
			GUI.matrix = Matrix4x4.TRS (p, Quaternion.Euler (0f, 0f, angle), Vector3.one) * Matrix4x4.TRS (-p, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}

	// ---- components without a device ----

	public class AudioClip : Object
	{
		/// <summary>
		/// Every clip lasts one second here unless set, whereas Unity takes the length from the
		/// audio data.
		/// </summary>
		public float length = 1f;

		public AudioClip (string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;
		public bool loop;
		bool playing;
		float startedAt;
		/// <summary>Clips started on this source, in order.</summary>
		public List<string> played = new List<string> ();

		/// <summary>
		/// Playback is judged by the time since Play and the clip length, ignoring pitch, which in
		/// Unity changes how long a clip plays.
		/// </summary>
		public bool isPlaying { get { return playing && (loop || clip == null || Time.time - startedAt < clip.length); } }

		public void Play ()
		{
			playing = true;
			startedAt = Time.time;
			played.Add (clip == null ? "(none)" : clip.name);
		}

		public void PlayOneShot (AudioClip c) { played.Add (c == null ? "(none)" : c.name); }

		public void Pause () { playing = false; }

		public void Stop () { playing = false; }
	}

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		public Dictionary<string, float> clipLengths = new Dictionary<string, float> ();
		string current;
		float startedAt;
		WrapMode currentMode;
		/// <summary>Clips started, in order.</summary>
		public List<string> played = new List<string> ();

		public bool isPlaying {
			get {
				if (current == null)
					return false;
				if (currentMode == WrapMode.Loop || currentMode == WrapMode.PingPong || currentMode == WrapMode.ClampForever)
					return true;
				float length;
				if (!clipLengths.TryGetValue (current, out length))
					length = 1f;
				return Time.time - startedAt < length;
			}
		}

		public string clip { get { return current; } }

		/// <summary>
		/// Returns true even for a name with no clip, and a clip missing from clipLengths counts as
		/// one second long; Unity returns false when it has no such clip.
		/// </summary>
		public bool Play (string animation)
		{
			current = animation;
			startedAt = Time.time;
			currentMode = wrapMode;
			played.Add (animation);
			return true;
		}

		/// <summary>
		/// Switches at once with no blend, unlike Unity's fade between the clips.
		/// </summary>
		public void CrossFade (string animation) { Play (animation); }

		public void Stop () { current = null; }
	}

	public class Camera : Behaviour
	{
		public float depth;
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;

		public Material (string name) { this.name = name; }

		public Material (Material source)
		{
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
		}
	}

	public class Renderer : Component
	{
		Material shared;
		bool instanced;

		public Material sharedMaterial {
			get { return shared; }
			set {
				shared = value;
				instanced = false;
			}
		}

		// As in Unity, reading the material gives this renderer its own copy.
		public Material material {
			get {
				if (shared != null && !instanced) {
					shared = new Material (shared);
					instanced = true;
				}
				return shared;
			}
			set {
				shared = value;
				instanced = false;
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class GUIElement : Behaviour
	{
		public Rect GetScreenRect () { return GetScreenRect (null); }

		public virtual Rect GetScreenRect (Camera camera) { return new Rect (); }

		public bool HitTest (Vector3 screenPosition) { return GetScreenRect ().Contains (screenPosition); }
	}

	/// <summary>A texture drawn over the screen: its rectangle is the transform's position as a
	/// fraction of the screen plus pixelInset, as in Unity.</summary>
	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public override Rect GetScreenRect (Camera camera)
		{
			Vector3 p = transform.position;
			Vector3 s = transform.localScale;
			float x = p.x * Screen.width + pixelInset.x - s.x * Screen.width / 2f;
			float y = p.y * Screen.height + pixelInset.y - s.y * Screen.height / 2f;
			return new Rect (x, y, pixelInset.width + s.x * Screen.width, pixelInset.height + s.y * Screen.height);
		}
	}

	public struct Particle
	{
		public Vector3 position;
		public float energy;
		public float size;
		public Color color;
	}

	public class ParticleEmitter : Component
	{
		Particle[] list = new Particle[0];

		public Particle[] particles {
			get { return (Particle[])list.Clone (); }
			set { list = value == null ? new Particle[0] : (Particle[])value.Clone (); }
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate (Action<bool> callback);
	}
}

namespace UnityEngine
{
	/// <summary>Sign-in service stand-in: there is no service here, so it never signs in.</summary>
	public static class Social
	{
		class LocalUser : SocialPlatforms.ILocalUser
		{
			public bool authenticated { get { return false; } }

			public void Authenticate (Action<bool> callback)
			{
				Engine.Print ("Social: sign-in refused");
				if (callback != null)
					callback (false);
			}
		}

		static LocalUser user = new LocalUser ();

		public static SocialPlatforms.ILocalUser localUser { get { return user; } }

		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			if (callback != null)
				callback (false);
		}

		public static void ShowLeaderboardUI () { }
	}
}
