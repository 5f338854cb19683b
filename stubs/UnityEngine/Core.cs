// Stand-in for the UnityEngine object model (Unity itself is not in the repository): objects,
// game objects, components, the transform hierarchy and MonoBehaviour, written for the scripts in
// src/. The frame loop that calls their messages is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// This is the runtime hash code of the object, which two objects can share, whereas Unity
		/// gives each object its own ID.
		/// </summary>
		public int GetInstanceID () { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode (this); }

		static bool IsNull (Object o) { return ReferenceEquals (o, null) || o.destroyed; }

		public static bool operator == (Object a, Object b)
		{
			if (IsNull (a) || IsNull (b))
				return IsNull (a) && IsNull (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static implicit operator bool (Object o) { return !IsNull (o); }

		public override bool Equals (object o) { return o is Object ? this == (Object)o : (o == null && IsNull (this)); }

		public override int GetHashCode () { return GetInstanceID (); }

		public override string ToString () { return name + " (" + GetType ().FullName + ")"; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Copy (original, true, position, rotation); }

		/// <summary>
		/// Only game objects and components can be copied here; any other object, such as a
		/// material, throws, though Unity can instantiate those too.
		/// </summary>
		static Object Copy (Object original, bool place, Vector3 position, Quaternion rotation)
		{
			GameObject go = original as GameObject;
			Component c = original as Component;
			if (c != null)
				go = c.gameObject;
			if (go == null)
				throw new ArgumentException ("The thing you want to instantiate is null.");
			GameObject clone = Engine.Clone (go, null);
			clone.name = go.name + "(Clone)";
			if (place) {
				clone.transform.position = position;
				clone.transform.rotation = rotation;
			}
			Engine.WakeUp (clone);
			if (c != null)
				return clone.components [go.components.IndexOf (c)];
			return clone;
		}

		public static void Destroy (Object obj) { Destroy (obj, 0f); }

		public static void Destroy (Object obj, float t)
		{
			if (IsNull (obj))
				return;
			Engine.ScheduleDestroy (obj, t);
		}

		public static Object FindObjectOfType (Type type)
		{
			Object[] all = FindObjectsOfType (type);
			return all.Length > 0 ? all [0] : null;
		}

		public static Object[] FindObjectsOfType (Type type)
		{
			List<Object> found = new List<Object> ();
			foreach (GameObject go in Engine.SceneObjects ()) {
				if (!go.activeInHierarchy)
					continue;
				if (type.IsAssignableFrom (typeof(GameObject)))
					found.Add (go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType (c))
						found.Add (c);
			}
			return found.ToArray ();
		}
	}

	public enum SendMessageOptions { RequireReceiver = 0 }

	public enum Space { Self = 1 }

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool activeSelfFlag = true;
		internal bool inScene;
		string tagName = "Untagged";
		public int layer;

		public GameObject (string name)
		{
			this.name = name;
			AddComponentInternal (typeof(Transform));
			Engine.Register (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }

		public GameObject gameObject { get { return this; } }

		/// <summary>
		/// Any string is accepted as a tag here, while Unity raises an error for a tag not defined
		/// in the project.
		/// </summary>
		public string tag { get { return tagName; } set { tagName = value; } }

		public bool CompareTag (string t) { return tagName == t; }

		public bool activeSelf { get { return activeSelfFlag; } }

		public bool activeInHierarchy {
			get {
				if (!activeSelfFlag || destroyed)
					return false;
				Transform p = transform.parent;
				return p == null || p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive (bool value)
		{
			if (activeSelfFlag == value)
				return;
			bool was = activeInHierarchy;
			activeSelfFlag = value;
			bool now = activeInHierarchy;
			if (was != now && inScene)
				Engine.ActiveChanged (this, now);
		}

		/// <summary>The first active object of that name; a name with slashes is a path of parents.</summary>
		public static GameObject Find (string name)
		{
			string[] path = name.TrimStart ('/').Split ('/');
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.activeInHierarchy && OnPath (go.transform, path, path.Length - 1, name.StartsWith ("/")))
					return go;
			return null;
		}

		static bool OnPath (Transform t, string[] path, int i, bool fromRoot)
		{
			if (t.name != path [i])
				return false;
			if (i == 0)
				return !fromRoot || t.parent == null;
			return t.parent != null && OnPath (t.parent, path, i - 1, fromRoot);
		}

		public static GameObject FindWithTag (string tag) { return FindGameObjectWithTag (tag); }

		public static GameObject FindGameObjectWithTag (string tag)
		{
			GameObject[] all = FindGameObjectsWithTag (tag);
			return all.Length > 0 ? all [0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			List<GameObject> found = new List<GameObject> ();
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.tag == tag && go.activeInHierarchy)
					found.Add (go);
			return found.ToArray ();
		}

		internal Component AddComponentInternal (Type t)
		{
			Component c = (Component)Activator.CreateInstance (t, true);
			c.owner = this;
			components.Add (c);
			return c;
		}

		public Component AddComponent (Type t)
		{
			foreach (object a in t.GetCustomAttributes (typeof(RequireComponent), true)) {
				RequireComponent r = (RequireComponent)a;
				if (r.m_Type0 != null && GetComponent (r.m_Type0) == null)
					AddComponent (r.m_Type0);
			}
			Component c = AddComponentInternal (t);
			if (inScene && !Engine.building)
				Engine.WakeComponent (c);
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof(T)); }

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c) && !c.destroyed)
					return c;
			return null;
		}

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof(T)); }

		public Component GetComponent (string type)
		{
			foreach (Component c in components)
				if (c.GetType ().Name == type && !c.destroyed)
					return c;
			return null;
		}

		public Component[] GetComponents (Type type)
		{
			List<Component> found = new List<Component> ();
			foreach (Component c in components)
				if (type.IsInstanceOfType (c) && !c.destroyed)
					found.Add (c);
			return found.ToArray ();
		}

		public T[] GetComponents<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (Component c in GetComponents (typeof(T)))
				found.Add ((T)c);
			return found.ToArray ();
		}

		public Component GetComponentInChildren (Type type)
		{
			if (!activeInHierarchy)
				return null;
			Component c = GetComponent (type);
			if (c != null)
				return c;
			foreach (Transform child in transform) {
				c = child.gameObject.GetComponentInChildren (type);
				if (c != null)
					return c;
			}
			return null;
		}

		public T GetComponentInChildren<T> () where T : Component { return (T)GetComponentInChildren (typeof(T)); }

		public void SendMessage (string methodName, object value) { SendMessage (methodName, value, SendMessageOptions.RequireReceiver); }

		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (Component c in components.ToArray ())
					if (c is MonoBehaviour && !c.destroyed)
						received |= Engine.Send ((MonoBehaviour)c, methodName, value, true);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter> (); } }
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public override string name { get { return owner.name; } set { owner.name = value; } }

		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public T GetComponent<T> () where T : Component { return owner.GetComponent<T> (); }

		public T GetComponentInChildren<T> () where T : Component { return owner.GetComponentInChildren<T> (); }

		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Collider collider { get { return owner.collider; } }
		public AudioSource audio { get { return owner.audio; } }
		public Animation animation { get { return owner.animation; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Camera camera { get { return owner.camera; } }
		public GUITexture guiTexture { get { return owner.guiTexture; } }
		public ParticleEmitter particleEmitter { get { return owner.particleEmitter; } }
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;

		public bool enabled {
			get { return enabledFlag; }
			set {
				if (enabledFlag == value)
					return;
				enabledFlag = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.awoken && gameObject.activeInHierarchy)
					Engine.Send (mb, value ? "OnEnable" : "OnDisable", null, false);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print (object message) { Debug.Log (message); }

		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartCoroutine (this, routine); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// Keeps world position and rotation but leaves localScale as it was, whereas Unity also
		/// adjusts the scale so the world scale stays.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentKeepLocal (value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentKeepLocal (Transform value)
		{
			bool was = gameObject.activeInHierarchy;
			if (parentTransform != null)
				parentTransform.children.Remove (this);
			parentTransform = value;
			if (value != null)
				value.children.Add (this);
			bool now = gameObject.activeInHierarchy;
			if (was != now && gameObject.inScene)
				Engine.ActiveChanged (gameObject, now);
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) { return children [index]; }

		public Transform Find (string name)
		{
			Transform t = this;
			foreach (string part in name.Split ('/')) {
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.name == part) {
						next = c;
						break;
					}
				if (next == null)
					return null;
				t = next;
			}
			return t;
		}

		public IEnumerator GetEnumerator () { return new List<Transform> (children).GetEnumerator (); }

		Matrix4x4 LocalMatrix { get { return Matrix4x4.TRS (localPosition, localRotation, localScale); } }

		public Matrix4x4 localToWorldMatrix {
			get { return parentTransform == null ? LocalMatrix : parentTransform.localToWorldMatrix * LocalMatrix; }
		}

		public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint (localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint (value); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }

		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler (value); } }

		public Vector3 lossyScale {
			get {
				Vector3 s = localScale;
				for (Transform t = parentTransform; t != null; t = t.parentTransform)
					s = Vector3.Scale (s, t.localScale);
				return s;
			}
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation (value); } }

		public Vector3 TransformPoint (Vector3 p) { return localToWorldMatrix.MultiplyPoint3x4 (p); }

		public Vector3 InverseTransformPoint (Vector3 p) { return worldToLocalMatrix.MultiplyPoint3x4 (p); }

		public Vector3 TransformDirection (Vector3 d) { return rotation * d; }

		public void Translate (Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.Self ? TransformDirection (translation) : translation;
		}

		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z), Space.Self); }

		public void Rotate (Vector3 eulerAngles) { Rotate (eulerAngles, Space.Self); }

		public void Rotate (Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler (eulerAngles);
			if (relativeTo == Space.Self)
				localRotation = localRotation * q;
			else
				rotation = q * rotation;
		}

		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z), Space.Self); }

		public void LookAt (Transform target) { LookAt (target.position, Vector3.up); }

		public void LookAt (Vector3 worldPosition) { LookAt (worldPosition, Vector3.up); }

		public void LookAt (Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 0f)
				rotation = Quaternion.LookRotation (d, worldUp);
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// Takes one required type here, whereas Unity's attribute also has constructors for two
		/// and three.
		/// </summary>
		public Type m_Type0;

		public RequireComponent (Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool finished;

		public bool isDone { get { return finished; } }
	}
}
