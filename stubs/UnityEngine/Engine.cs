// Stand-in for the Unity player loop (Unity itself is not in the repository): the scene's objects,
// the frame (fixed steps, Update, coroutines, OnGUI, destroys, level loads), messages by
// reflection and Instantiate's cloning. The console host in player/ drives it through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		static List<GameObject> scene = new List<GameObject> ();
		static Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static List<string> order = new List<string> ();
		static List<Routine> routines = new List<Routine> ();
		static List<Pending> destroys = new List<Pending> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static string pendingLevel;
		static AsyncOperation pendingOperation;
		// An async load, as in Unity, finishes in a later frame: the scene that asked stays one more.
		static bool pendingWait;
		static float fixedLeft;
		internal static bool building;

		/// <summary>Every line the engine, the scripts and the plugins print, as it comes.</summary>
		public static event Action<string> Logged;

		public static List<string> Log = new List<string> ();

		public static void Print (string line)
		{
			Log.Add (line);
			if (Logged != null)
				Logged (line);
		}

		/// <summary>Adds a scene the host can build; the order gives Application.loadedLevel.</summary>
		public static void AddScene (string name, Action build)
		{
			if (!builders.ContainsKey (name))
				order.Add (name);
			builders [name] = build;
		}

		internal static int SceneIndex (string name) { return order.IndexOf (name); }

		internal static int SceneCount { get { return order.Count; } }

		/// <summary>Empties the scene and the clock; the game's own static fields are the caller's.</summary>
		public static void Reset ()
		{
			foreach (GameObject go in scene.ToArray ())
				go.destroyed = true;
			scene.Clear ();
			routines.Clear ();
			destroys.Clear ();
			Log.Clear ();
			pendingLevel = null;
			pendingOperation = null;
			pendingWait = false;
			fixedLeft = 0f;
			hovered.Clear ();
			Time.Reset ();
			Input.Reset ();
			GUI.Reset ();
			Application.Reset ();
			Screen.Reset ();
			Physics.Reset ();
		}

		/// <summary>Loads a level at once, as the start of the player does.</summary>
		public static void LoadLevelNow (string name)
		{
			pendingLevel = name;
			FinishLoad ();
		}

		/// <summary>Runs one frame of 0.02 s of real time.</summary>
		public static void Frame ()
		{
			Time.BeginFrame (FrameTime);
			RunStarts ();
			fixedLeft += FrameTime * Time.timeScale;
			while (Time.timeScale > 0f && fixedLeft >= Time.fixedDeltaTime - 0.00001f) {
				fixedLeft -= Time.fixedDeltaTime;
				Time.inFixed = true;
				Time.fixedTime += Time.fixedDeltaTime;
				foreach (MonoBehaviour mb in Running ())
					Send (mb, "FixedUpdate", null, false);
				Physics.Step (Time.fixedDeltaTime);
				Time.inFixed = false;
			}
			RunStarts ();
			Pointer ();
			foreach (MonoBehaviour mb in Running ())
				Send (mb, "Update", null, false);
			RunRoutines ();
			foreach (MonoBehaviour mb in Running ())
				Send (mb, "LateUpdate", null, false);
			GUI.BeginFrame ();
			// OnGUI runs once a frame here, while Unity calls it at least twice a frame, for the
			// layout event and the repaint event, so OnGUI code with side effects runs fewer times
			// than it would in Unity.
			foreach (MonoBehaviour mb in Running ())
				Send (mb, "OnGUI", null, false);
			Input.EndFrame ();
			foreach (Pending p in destroys.ToArray ())
				if (p.time <= Time.time) {
					destroys.Remove (p);
					DestroyNow (p.target);
				}
			if (pendingLevel != null && pendingWait)
				pendingWait = false;
			else if (pendingLevel != null)
				FinishLoad ();
		}

		/// <summary>Runs frames for the given seconds of real time, 50 a second.</summary>
		public static void Run (float seconds)
		{
			int frames = Mathf.RoundToInt (seconds / FrameTime);
			for (int i = 0; i < frames; i++)
				Frame ();
		}

		static List<GUIElement> hovered = new List<GUIElement> ();

		// OnMouseEnter and OnMouseExit as the pointer comes onto or leaves a GUI element, and
		// OnMouseDown and OnMouseUp on the one under a tap.
		static void Pointer ()
		{
			List<GUIElement> under = new List<GUIElement> ();
			foreach (GameObject go in scene.ToArray ())
				if (go.components.Count > 1 && go.activeInHierarchy && go.guiTexture != null && go.guiTexture.enabled && go.guiTexture.HitTest (Input.mousePosition))
					under.Add (go.guiTexture);
			foreach (GUIElement e in hovered)
				if (!under.Contains (e))
					SendToAll (e.gameObject, "OnMouseExit", null);
			foreach (GUIElement e in under)
				if (!hovered.Contains (e))
					SendToAll (e.gameObject, "OnMouseEnter", null);
			// OnMouseDown and OnMouseUp go out together when the button is released. Unity sends
			// OnMouseDown on the press and OnMouseUp on the release. Only GUI textures are
			// hit-tested here, while Unity also sends these messages for colliders.
			if (Input.GetMouseButtonUp (0))
				foreach (GUIElement e in under) {
					SendToAll (e.gameObject, "OnMouseDown", null);
					SendToAll (e.gameObject, "OnMouseUp", null);
				}
			hovered = under;
		}

		internal static void RequestLoad (string name, AsyncOperation op)
		{
			if (name == null || !builders.ContainsKey (name)) {
				Debug.LogError ("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			pendingLevel = name;
			pendingOperation = op;
			pendingWait = op != null;
		}

		static void FinishLoad ()
		{
			string name = pendingLevel;
			AsyncOperation op = pendingOperation;
			pendingLevel = null;
			pendingOperation = null;
			foreach (GameObject go in scene.ToArray ())
				if (go.transform.parent == null && !go.destroyed)
					DestroyNow (go);
			Application.loadedLevelName = name;
			Application.loadedLevel = SceneIndex (name);
			building = true;
			try {
				builders [name] ();
			} finally {
				building = false;
			}
			foreach (GameObject go in scene.ToArray ())
				if (go.transform.parent == null)
					WakeUp (go);
			if (op != null)
				op.finished = true;
			Print ("Level loaded: " + name);
		}

		internal static void Register (GameObject go)
		{
			go.inScene = true;
			scene.Add (go);
		}

		/// <summary>Takes an object and its children out of the scene, to be cloned by Instantiate.</summary>
		public static GameObject MakePrefab (GameObject go)
		{
			go.inScene = false;
			scene.Remove (go);
			foreach (Transform child in go.transform)
				MakePrefab (child.gameObject);
			return go;
		}

		internal static IEnumerable<GameObject> SceneObjects ()
		{
			return scene.ToArray ();
		}

		static List<MonoBehaviour> Running ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			// Objects with only a Transform (most placeholders) are passed over first, cheaply.
			foreach (GameObject go in scene)
				if (go.components.Count > 1 && !go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components) {
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb != null && mb.enabled && mb.started && !mb.destroyed)
							list.Add (mb);
					}
			return list;
		}

		static void RunStarts ()
		{
			foreach (GameObject go in scene.ToArray ())
				if (go.components.Count > 1 && !go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray ()) {
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb != null && mb.awoken && !mb.started && mb.enabled && !mb.destroyed && go.activeInHierarchy) {
							mb.started = true;
							Send (mb, "Start", null, false);
						}
					}
		}

		/// <summary>Awake and OnEnable for the active behaviours of an object and its children.</summary>
		internal static void WakeUp (GameObject go)
		{
			if (!go.inScene || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray ())
				WakeComponent (c);
			foreach (Transform child in go.transform)
				WakeUp (child.gameObject);
		}

		internal static void WakeComponent (Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || mb.awoken || !c.gameObject.activeInHierarchy)
				return;
			mb.awoken = true;
			Send (mb, "Awake", null, false);
			if (mb.enabled && !mb.destroyed)
				Send (mb, "OnEnable", null, false);
		}

		internal static void ActiveChanged (GameObject go, bool active)
		{
			if (active) {
				if (building)
					return;
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null)
						continue;
					if (!mb.awoken)
						WakeComponent (mb);
					else if (mb.enabled)
						Send (mb, "OnEnable", null, false);
				}
			} else {
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || !mb.awoken)
						continue;
					if (mb.enabled)
						Send (mb, "OnDisable", null, false);
					StopCoroutines (mb, null);
				}
			}
			foreach (Transform child in go.transform)
				if (child.gameObject.activeSelf)
					ActiveChanged (child.gameObject, active);
		}

		internal static void ScheduleDestroy (Object obj, float t)
		{
			destroys.Add (new Pending { target = obj, time = Time.time + t });
		}

		internal static void DestroyNow (Object obj)
		{
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform)
					DestroyNow (child.gameObject);
				bool active = go.activeInHierarchy;
				foreach (Component c in go.components.ToArray ())
					DestroyComponent (c, active);
				go.destroyed = true;
				scene.Remove (go);
				if (go.transform.parent != null && !go.transform.parent.destroyed)
					go.transform.parent.children.Remove (go.transform);
				return;
			}
			Component comp = obj as Component;
			if (comp != null) {
				DestroyComponent (comp, comp.gameObject.activeInHierarchy);
				comp.gameObject.components.Remove (comp);
				return;
			}
			obj.destroyed = true;
		}

		static void DestroyComponent (Component c, bool active)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && mb.awoken) {
				if (active && mb.enabled)
					Send (mb, "OnDisable", null, false);
				Send (mb, "OnDestroy", null, false);
				StopCoroutines (mb, null);
			}
			c.destroyed = true;
		}

		// ---- messages ----

		internal static MethodInfo FindMethod (Type type, string name, int parameters)
		{
			string key = type.FullName + ":" + name + ":" + parameters;
			MethodInfo found;
			if (methods.TryGetValue (key, out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length == parameters) {
						found = m;
						break;
					}
			methods [key] = found;
			return found;
		}

		/// <summary>Calls a message on one behaviour; with a value, a one-parameter form is
		/// preferred and a parameterless one is the fallback, as in Unity.</summary>
		internal static bool Send (MonoBehaviour mb, string name, object value, bool withValue)
		{
			MethodInfo m = null;
			object[] args = null;
			if (withValue || value != null) {
				m = FindMethod (mb.GetType (), name, 1);
				args = new object[] { value };
			}
			if (m == null) {
				m = FindMethod (mb.GetType (), name, 0);
				args = null;
			}
			if (m == null)
				return false;
			if (args != null && m.GetParameters () [0].ParameterType.IsValueType && (value == null || !m.GetParameters () [0].ParameterType.IsInstanceOfType (value))) {
				Debug.LogError ("Failed to call function " + name + " of class " + mb.GetType ().Name + "\nCalling function " + name + " with 1 parameter but the function requires 1.");
				return true;
			}
			try {
				object result = m.Invoke (mb, args);
				if (result is IEnumerator)
					StartCoroutine (mb, (IEnumerator)result);
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			}
			return true;
		}

		/// <summary>Calls a message on every behaviour of an object, as the physics and the
		/// pointer do.</summary>
		public static void SendToAll (GameObject go, string name, object value)
		{
			if (go == null || go.destroyed)
				return;
			foreach (Component c in go.components.ToArray ()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed && mb.enabled && go.activeInHierarchy)
					Send (mb, name, value, false);
			}
		}

		// ---- coroutines ----

		class Routine
		{
			public MonoBehaviour owner;
			public Stack<IEnumerator> stack = new Stack<IEnumerator> ();
			public object waiting;
			public float until;
			public Coroutine handle = new Coroutine ();
			public string method;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner };
			r.stack.Push (routine);
			r.method = routine.GetType ().Name;
			if (Step (r))
				routines.Add (r);
			return r.handle;
		}

		// Runs a routine until its next wait; false once it has finished.
		static bool Step (Routine r)
		{
			while (r.stack.Count > 0) {
				IEnumerator top = r.stack.Peek ();
				bool more;
				try {
					more = top.MoveNext ();
				} catch (Exception e) {
					Debug.LogException (e);
					more = false;
					r.stack.Clear ();
					break;
				}
				if (!more) {
					r.stack.Pop ();
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) {
					r.stack.Push ((IEnumerator)y);
					continue;
				}
				r.waiting = y;
				if (y is WaitForSeconds)
					r.until = Time.time + ((WaitForSeconds)y).seconds;
				return true;
			}
			r.handle.done = true;
			return false;
		}

		static bool Ready (Routine r)
		{
			object w = r.waiting;
			if (w is WaitForSeconds)
				return Time.time >= r.until - 0.00001f;
			if (w is AsyncOperation)
				return ((AsyncOperation)w).isDone;
			if (w is Coroutine)
				return ((Coroutine)w).done;
			// Any other yield, null included, counts as ready at the next coroutine pass, which
			// comes after Update in every frame. So a routine started from Update that yields null
			// resumes later in that same frame, and WaitForEndOfFrame and WaitForFixedUpdate are
			// handled the same way. Unity resumes a null yield after the next frame's Update, and
			// resumes those two at the end of the frame or after the fixed step.
			return true;
		}

		static void RunRoutines ()
		{
			foreach (Routine r in routines.ToArray ()) {
				if (!routines.Contains (r))
					continue;
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) {
					routines.Remove (r);
					continue;
				}
				if (Ready (r) && !Step (r))
					routines.Remove (r);
			}
		}

		internal static void StopCoroutines (MonoBehaviour owner, string method)
		{
			routines.RemoveAll (r => r.owner == (object)owner && (method == null || r.method.Contains ("<" + method + ">")));
		}

		class Pending
		{
			public Object target;
			public float time;
		}

		// ---- Instantiate ----

		internal static GameObject Clone (GameObject original, Transform parent)
		{
			Dictionary<object, object> map = new Dictionary<object, object> ();
			GameObject copy = CloneTree (original, parent, map);
			foreach (KeyValuePair<object, object> pair in map)
				if (pair.Key is Component)
					CopyFields (pair.Key, pair.Value, pair.Key.GetType (), map);
			return copy;
		}

		static GameObject CloneTree (GameObject original, Transform parent, Dictionary<object, object> map)
		{
			bool wasBuilding = building;
			building = true;
			GameObject copy = new GameObject (original.name);
			building = wasBuilding;
			copy.tag = original.tag;
			copy.layer = original.layer;
			copy.activeSelfFlag = original.activeSelfFlag;
			map [original] = copy;
			map [original.transform] = copy.transform;
			for (int i = 1; i < original.components.Count; i++) {
				Component c = copy.AddComponentInternal (original.components [i].GetType ());
				map [original.components [i]] = c;
			}
			copy.transform.SetParentKeepLocal (parent);
			foreach (Transform child in original.transform)
				CloneTree (child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields (object from, object to, Type type, Dictionary<object, object> map)
		{
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType) {
				bool engine = t.Assembly == typeof(Engine).Assembly;
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || f.IsNotSerialized)
						continue;
					if (t == typeof(Transform) && f.FieldType != typeof(Vector3) && f.FieldType != typeof(Quaternion))
						continue;
					if (t == typeof(MonoBehaviour))
						continue;
					if (!engine && !f.IsPublic && f.GetCustomAttributes (typeof(SerializeField), true).Length == 0)
						continue;
					object value;
					if (CopyValue (f.GetValue (from), f.FieldType, map, engine, out value))
						f.SetValue (to, value);
				}
			}
		}

		static bool CopyValue (object v, Type type, Dictionary<object, object> map, bool engine, out object result)
		{
			result = v;
			if (v == null || v is string || type.IsPrimitive || type.IsEnum)
				return true;
			if (v is Object) {
				object mapped;
				if (map.TryGetValue (v, out mapped))
					result = mapped;
				return true;
			}
			if (type.IsValueType)
				return true;
			if (v is Array) {
				Array a = (Array)v;
				Array copy = Array.CreateInstance (a.GetType ().GetElementType (), a.Length);
				for (int i = 0; i < a.Length; i++) {
					object e;
					if (CopyValue (a.GetValue (i), a.GetType ().GetElementType (), map, engine, out e))
						copy.SetValue (e, i);
				}
				result = copy;
				return true;
			}
			if (v is IList && type.IsGenericType) {
				IList list = (IList)Activator.CreateInstance (v.GetType ());
				foreach (object item in (IList)v) {
					object e;
					CopyValue (item, type.GetGenericArguments () [0], map, engine, out e);
					list.Add (e);
				}
				result = list;
				return true;
			}
			if (engine || type.IsSerializable) {
				if (!type.IsSerializable)
					return true;
				object copy = Activator.CreateInstance (v.GetType (), true);
				CopyFields (v, copy, v.GetType (), map);
				result = copy;
				return true;
			}
			return false;
		}
	}
}
