// Stand-in for Unity's physics (Unity itself is not in the repository), plain on purpose: every
// collider is an axis-aligned box in world space (rotation ignored); each fixed step moves bodies
// by their velocity, pushes a body back out of a solid box it enters and stops it on that axis, and
// sends the collision and trigger messages the scripts in src/ listen for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Stepping moves each non-kinematic body along one axis at a time and then checks every pair
	/// of live colliders. Contacts and ignored pairs are kept in static fields across steps until
	/// Reset clears them. Collision and trigger messages therefore follow the order in which bodies
	/// were moved.
	/// </summary>
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	/// <summary>
	/// Unity's ForceMode also has VelocityChange (2), which this stub does not define.
	/// </summary>
	public enum ForceMode { Force = 0, Impulse = 1, Acceleration = 5 }

	public struct Bounds
	{
		public Vector3 center;
		public Vector3 size;

		public Bounds (Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }

		public bool Intersects (Bounds b)
		{
			Vector3 a0 = min, a1 = max, b0 = b.min, b1 = b.max;
			// The comparisons are strict, so boxes that only share a face do not intersect here;
			// Unity's Bounds.Intersects uses inclusive comparisons and counts touching boxes.
			return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y && a0.z < b1.z && b0.z < a1.z;
		}

		public bool Contains (Vector3 p)
		{
			Vector3 a0 = min, a1 = max;
			return p.x >= a0.x && p.x <= a1.x && p.y >= a0.y && p.y <= a1.y && p.z >= a0.z && p.z <= a1.z;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		public Rigidbody attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent)
					if (t.rigidbody != null)
						return t.rigidbody;
				return null;
			}
		}

		/// <summary>
		/// A plain Collider gives a zero-size box at its position here, unlike Unity, which gives
		/// the world box of the collider's actual shape.
		/// </summary>
		public virtual Bounds bounds { get { return new Bounds (transform.position, Vector3.zero); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		public override Bounds bounds {
			get {
				Vector3 s = transform.lossyScale;
				return new Bounds (transform.TransformPoint (center), new Vector3 (Mathf.Abs (size.x * s.x), Mathf.Abs (size.y * s.y), Mathf.Abs (size.z * s.z)));
			}
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;
		public bool isKinematic;
		public float mass = 1f;
		public float drag;
		/// <summary>
		/// centerOfMass is never read, so it has no effect on motion here, unlike Unity.
		/// </summary>
		public Vector3 centerOfMass;
		public RigidbodyConstraints constraints;

		public bool freezeRotation {
			get { return (constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation; }
			set {
				if (value)
					constraints |= RigidbodyConstraints.FreezeRotation;
				else
					constraints &= ~RigidbodyConstraints.FreezeRotation;
			}
		}

		public void AddForce (Vector3 force, ForceMode mode)
		{
			if (isKinematic)
				return;
			switch (mode) {
			case ForceMode.Force:
				velocity += force / mass * Time.fixedDeltaTime;
				break;
			case ForceMode.Acceleration:
				velocity += force * Time.fixedDeltaTime;
				break;
			case ForceMode.Impulse:
				velocity += force / mass;
				break;
			default:
				velocity += force;
				break;
			}
		}

		/// <summary>Pushes away from the centre, weaker with distance, and lifts by upwardsModifier.</summary>
		public void AddExplosionForce (float force, Vector3 position, float radius, float upwardsModifier)
		{
			Vector3 from = position - Vector3.up * upwardsModifier;
			Vector3 d = transform.position - from;
			float dist = Vector3.Distance (transform.position, position);
			if (radius > 0f && dist > radius)
				return;
			float falloff = radius > 0f ? 1f - dist / radius : 1f;
			AddForce (d.normalized * force * falloff, ForceMode.Force);
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Collider thisCollider;
		public Collider otherCollider;
	}

	public class Collision
	{
		public Collider collider;
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts = new ContactPoint[0];

		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public Vector3 normal;
		public float distance;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0f, -9.81f, 0f);
		static List<KeyValuePair<Collider, Collider>> ignored = new List<KeyValuePair<Collider, Collider>> ();
		static Dictionary<long, Contact> contacts = new Dictionary<long, Contact> ();

		class Contact
		{
			public Collider a, b;
			public bool trigger;
		}

		internal static void Reset ()
		{
			ignored.Clear ();
			contacts.Clear ();
		}

		public static void IgnoreCollision (Collider a, Collider b) { IgnoreCollision (a, b, true); }

		public static void IgnoreCollision (Collider a, Collider b, bool ignore)
		{
			ignored.RemoveAll (p => (p.Key == a && p.Value == b) || (p.Key == b && p.Value == a));
			if (ignore)
				ignored.Add (new KeyValuePair<Collider, Collider> (a, b));
		}

		static bool Ignored (Collider a, Collider b)
		{
			foreach (KeyValuePair<Collider, Collider> p in ignored)
				if ((p.Key == a && p.Value == b) || (p.Key == b && p.Value == a))
					return true;
			return false;
		}

		// A step's live colliders with their bodies and boxes, found once a step (the boxes of
		// colliders with a body are read again, as those move), and the bodies to move.
		static List<Collider> live = new List<Collider> ();
		static List<Rigidbody> liveBodies = new List<Rigidbody> ();
		static List<Bounds> liveBoxes = new List<Bounds> ();
		static List<Rigidbody> moving = new List<Rigidbody> ();
		// Pairs a body was pushed apart in this step: they touch even if the other moved on.
		static HashSet<long> pushed = new HashSet<long> ();

		static List<Collider> Live ()
		{
			List<Collider> list = new List<Collider> ();
			Scan (list, null);
			return list;
		}

		static void Scan (List<Collider> colliders, List<Rigidbody> bodies)
		{
			foreach (GameObject go in Engine.SceneObjects ())
				if (go.components.Count > 1 && go.activeInHierarchy) {
					Rigidbody body = null;
					foreach (Component c in go.components) {
						if (c is Collider && ((Collider)c).enabled && !c.destroyed)
							colliders.Add ((Collider)c);
						if (body == null && c is Rigidbody && !c.destroyed)
							body = (Rigidbody)c;
					}
					if (bodies != null && body != null && !body.isKinematic)
						bodies.Add (body);
				}
		}

		internal static void Step (float dt)
		{
			live.Clear ();
			liveBodies.Clear ();
			liveBoxes.Clear ();
			moving.Clear ();
			pushed.Clear ();
			Scan (live, moving);
			foreach (Collider c in live) {
				liveBodies.Add (c.attachedRigidbody);
				liveBoxes.Add (c.bounds);
			}
			foreach (Rigidbody body in moving)
				Move (body, dt);
			Touching ();
		}

		static void Move (Rigidbody body, float dt)
		{
			RigidbodyConstraints c = body.constraints;
			Vector3 v = body.velocity;
			if (body.useGravity)
				v += gravity * dt;
			if (body.drag > 0f)
				v *= Mathf.Clamp01 (1f - body.drag * dt);
			if ((c & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0f;
			if ((c & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0f;
			if ((c & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0f;
			Collider own = Solid (body);
			for (int axis = 0; axis < 3; axis++) {
				float step = axis == 0 ? v.x : axis == 1 ? v.y : v.z;
				if (step == 0f)
					continue;
				Vector3 delta = Vector3.zero;
				if (axis == 0) delta.x = step * dt;
				else if (axis == 1) delta.y = step * dt;
				else delta.z = step * dt;
				body.transform.position += delta;
				if (own == null || !own.enabled || own.isTrigger)
					continue;
				Bounds mine = own.bounds;
				for (int k = 0; k < live.Count; k++) {
					Collider other = live [k];
					Rigidbody ob = liveBodies [k];
					if (other.isTrigger || (object)ob == body || Ignored (own, other))
						continue;
					Bounds b = ob == null ? liveBoxes [k] : other.bounds;
					if (!mine.Intersects (b))
						continue;
					float push;
					if (step > 0f)
						push = Get (b.min, axis) - Get (mine.max, axis);
					else
						push = Get (b.max, axis) - Get (mine.min, axis);
					// An overlap deeper than this move and than on another axis was not made by
					// this move (a body resting on a box, off by a rounding): it is left alone.
					if (Mathf.Abs (push) > Mathf.Abs (step * dt) + 0.001f && Mathf.Abs (push) > Shallowest (mine, b, axis))
						continue;
					Vector3 back = Vector3.zero;
					if (axis == 0) back.x = push;
					else if (axis == 1) back.y = push;
					else back.z = push;
					body.transform.position += back;
					pushed.Add (Key (own, other));
					mine = own.bounds;
					if (axis == 0) v.x = 0f;
					else if (axis == 1) v.y = 0f;
					else v.z = 0f;
				}
			}
			body.velocity = v;
			Vector3 w = body.angularVelocity;
			if ((c & RigidbodyConstraints.FreezeRotationX) != 0) w.x = 0f;
			if ((c & RigidbodyConstraints.FreezeRotationY) != 0) w.y = 0f;
			if ((c & RigidbodyConstraints.FreezeRotationZ) != 0) w.z = 0f;
			if (w != Vector3.zero)
				body.transform.rotation = Quaternion.Euler (w * Mathf.Rad2Deg * dt) * body.transform.rotation;
		}

		// The collider that stops a body: its own, or else a solid one on a child without a body of
		// its own (a compound collider, as a body resting on its child's box).
		static Collider Solid (Rigidbody body)
		{
			Collider own = body.GetComponent<Collider> ();
			if (own != null && own.enabled && !own.isTrigger)
				return own;
			foreach (Transform child in body.transform) {
				Collider c = child.GetComponent<Collider> ();
				if (c != null && c.enabled && !c.isTrigger && child.rigidbody == null)
					return c;
			}
			return own;
		}

		static float Get (Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }

		// The least depth of an overlap on the two axes other than this one.
		static float Shallowest (Bounds a, Bounds b, int axis)
		{
			float least = Mathf.Infinity;
			for (int k = 0; k < 3; k++)
				if (k != axis)
					least = Mathf.Min (least, Mathf.Min (Get (a.max, k) - Get (b.min, k), Get (b.max, k) - Get (a.min, k)));
			return least;
		}

		static bool Overlap (Bounds a, Bounds b, float skin)
		{
			Vector3 a0 = a.min, a1 = a.max, b0 = b.min, b1 = b.max;
			return a0.x < b1.x + skin && b0.x < a1.x + skin && a0.y < b1.y + skin && b0.y < a1.y + skin && a0.z < b1.z + skin && b0.z < a1.z + skin;
		}

		static long Key (Collider a, Collider b)
		{
			long x = a.GetInstanceID (), y = b.GetInstanceID ();
			return x < y ? (x << 32) ^ (y & 0xffffffffL) : (y << 32) ^ (x & 0xffffffffL);
		}

		// Finds the touching pairs with a body in them and sends enter, stay and exit messages.
		static void Touching ()
		{
			Dictionary<long, Contact> now = new Dictionary<long, Contact> ();
			int n = live.Count;
			for (int i = 0; i < n; i++)
				if (liveBodies [i] != null)
					liveBoxes [i] = live [i].bounds;
			for (int i = 0; i < n; i++) {
				Collider a = live [i];
				Rigidbody ra = liveBodies [i];
				for (int j = i + 1; j < n; j++) {
					Collider b = live [j];
					Rigidbody rb = liveBodies [j];
					// Pairs are skipped only when neither side has a body or both share one. So a
					// kinematic body touching a static or kinematic collider still gets
					// OnCollision messages here; Unity sends no collision messages for those
					// pairs.
					if ((ra == null && rb == null) || ra == rb || Ignored (a, b))
						continue;
					bool trigger = a.isTrigger || b.isTrigger;
					if (Overlap (liveBoxes [i], liveBoxes [j], trigger ? 0f : 0.01f) || (!trigger && pushed.Contains (Key (a, b))))
						now [Key (a, b)] = new Contact { a = a, b = b, trigger = trigger };
				}
			}
			foreach (KeyValuePair<long, Contact> p in now) {
				Contact was;
				bool stays = contacts.TryGetValue (p.Key, out was) && was.trigger == p.Value.trigger;
				Notify (p.Value, p.Value.trigger ? (stays ? "OnTriggerStay" : "OnTriggerEnter") : (stays ? "OnCollisionStay" : "OnCollisionEnter"));
			}
			foreach (KeyValuePair<long, Contact> p in contacts)
				if (!now.ContainsKey (p.Key) || now [p.Key].trigger != p.Value.trigger)
					Notify (p.Value, p.Value.trigger ? "OnTriggerExit" : "OnCollisionExit");
			contacts = now;
		}

		static void Notify (Contact c, string message)
		{
			Tell (c.a, c.b, message, c.trigger);
			Tell (c.b, c.a, message, c.trigger);
		}

		static void Tell (Collider self, Collider other, string message, bool trigger)
		{
			if (self.destroyed || other.destroyed)
				return;
			object arg = other;
			if (!trigger) {
				Rigidbody ro = other.attachedRigidbody, rs = self.attachedRigidbody;
				Vector3 rel = (rs != null ? rs.velocity : Vector3.zero) - (ro != null ? ro.velocity : Vector3.zero);
				// The single contact point is the other collider's box centre, unlike Unity, which
				// reports the actual points where the shapes touch.
				Vector3 point = other.bounds.center;
				arg = new Collision { collider = other, relativeVelocity = rel, contacts = new ContactPoint[] { new ContactPoint { point = point, thisCollider = self, otherCollider = other } } };
			}
			Engine.SendToAll (self.gameObject, message, arg);
			Rigidbody body = self.attachedRigidbody;
			if (body != null && body.gameObject != self.gameObject)
				Engine.SendToAll (body.gameObject, message, arg);
		}

		/// <summary>The nearest box the ray enters within the distance; a ray starting inside a box
		/// does not hit it.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit ();
			Vector3 d = direction.normalized;
			float best = distance;
			bool found = false;
			foreach (Collider c in Live ()) {
				Bounds b = c.bounds;
				if (b.Contains (origin))
					continue;
				float near = 0f, far = best;
				Vector3 lo = b.min, hi = b.max;
				bool miss = false;
				for (int axis = 0; axis < 3 && !miss; axis++) {
					float o = Get (origin, axis), dd = Get (d, axis), l = Get (lo, axis), h = Get (hi, axis);
					if (Mathf.Abs (dd) < 1e-8f) {
						miss = o < l || o > h;
						continue;
					}
					float t1 = (l - o) / dd, t2 = (h - o) / dd;
					if (t1 > t2) {
						float t = t1;
						t1 = t2;
						t2 = t;
					}
					near = Mathf.Max (near, t1);
					far = Mathf.Min (far, t2);
					miss = near > far;
				}
				if (miss || near > best)
					continue;
				best = near;
				found = true;
				hitInfo.collider = c;
				hitInfo.distance = near;
				hitInfo.point = origin + d * near;
				// The normal is always the reversed ray direction, unlike Unity, which gives the
				// normal of the surface that was hit.
				hitInfo.normal = -d;
			}
			return found;
		}
	}
}
