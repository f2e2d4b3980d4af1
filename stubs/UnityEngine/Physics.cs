// Engine stand-in: colliders with world bounds, contacts found by overlap on each physics step, rays and spheres; no solver.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionY = 4,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Collider : Component
	{
		bool isEnabled = true;
		public bool isTrigger;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
		public Rigidbody attachedRigidbody { get { return gameObject.GetComponentInParent<Rigidbody>(); } }
		internal bool Live { get { return isEnabled && !destroyed && gameObject.activeInHierarchy; } }
		// local half size before scale
		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
		internal virtual Vector3 LocalExtents { get { return new Vector3(0.5f, 0.5f, 0.5f); } }
		public Bounds bounds
		{
			get
			{
				Transform t = transform;
				Vector3 c = t.TransformPoint(LocalCenter), e = LocalExtents, s = t.lossyScale, ext = Vector3.zero;
				e = new Vector3(Math.Abs(e.x * s.x), Math.Abs(e.y * s.y), Math.Abs(e.z * s.z));
				Quaternion r = t.rotation;
				Vector3 ax = r * new Vector3(e.x, 0, 0), ay = r * new Vector3(0, e.y, 0), az = r * new Vector3(0, 0, e.z);
				for (int i = 0; i < 3; i++) ext[i] = Math.Abs(ax[i]) + Math.Abs(ay[i]) + Math.Abs(az[i]);
				return new Bounds(c, ext * 2);
			}
		}
		public Vector3 ClosestPointOnBounds(Vector3 p) { return bounds.ClosestPoint(p); }
		/// <summary>
		/// Tests the ray against the world bounding box, not the collider's shape as Unity does, so
		/// a sphere or capsule can be hit at its box corners.
		/// </summary>
		public bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			float d;
			hit = new RaycastHit();
			// as in Unity, a collider that holds the ray's origin is not hit
			Bounds b = bounds;
			Vector3 o = ray.origin, lo = b.min, hi = b.max;
			bool inside = o.x > lo.x && o.x < hi.x && o.y > lo.y && o.y < hi.y && o.z > lo.z && o.z < hi.z;
			if (!Live || inside || !b.IntersectRay(ray, out d) || d > maxDistance) return false;
			// The normal is the reversed ray direction, unlike Unity, which gives the surface
			// normal at the hit point.
			hit = new RaycastHit { point = ray.GetPoint(d), distance = d, collider = this, normal = -ray.direction };
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero, size = Vector3.one;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalExtents { get { return size * 0.5f; } }
	}
	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalExtents { get { return Vector3.one * radius; } }
	}
	public class CapsuleCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f, height = 2;
		public int direction = 1;
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalExtents
		{
			get { Vector3 e = Vector3.one * radius; e[direction] = Math.Max(radius, height / 2); return e; }
		}
	}
	public class MeshCollider : Collider
	{
		public bool convex;
	}

	public class CharacterController : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f, height = 2;
		public Vector3 velocity { get; private set; }
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalExtents { get { return new Vector3(radius, Math.Max(radius, height / 2), radius); } }
		/// <summary>
		/// Moves the whole motion through any collider and always reports no contact, unlike Unity,
		/// which stops at colliders and sets the flags.
		/// </summary>
		public CollisionFlags Move(Vector3 motion)
		{
			transform.position += motion;
			velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
			return CollisionFlags.None;
		}
	}
	public enum CollisionFlags { None = 0 }

	public struct WheelHit
	{
		public Vector3 point, normal, forwardDir, sidewaysDir;
		public float sidewaysSlip;
		public Collider collider;
	}
	public struct WheelFrictionCurve { }

	public class WheelCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f, suspensionDistance = 0.3f;
		public float motorTorque, brakeTorque, steerAngle;
		/// <summary>
		/// Gives the motor torque, unlike Unity, which gives the wheel's rotation speed.
		/// </summary>
		public float rpm { get { return motorTorque; } }
		internal override Vector3 LocalCenter { get { return center; } }
		internal override Vector3 LocalExtents { get { return Vector3.one * radius; } }
		// the ground under the wheel: the nearest solid collider of another body within radius + suspension below its centre
		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit();
			Rigidbody own = attachedRigidbody;
			foreach (RaycastHit h in Physics.RaycastAll(transform.TransformPoint(center), -transform.up, radius + suspensionDistance, Physics.AllLayers))
			{
				if (h.collider is WheelCollider || h.collider.isTrigger || (own != null && h.collider.attachedRigidbody == own)) continue;
				hit = new WheelHit { point = h.point, normal = h.normal, forwardDir = transform.forward, sidewaysDir = transform.right, collider = h.collider };
				return true;
			}
			return false;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true, isKinematic;
		public Vector3 centerOfMass;
		public RigidbodyConstraints constraints;
		// what the game pushed it with, in order (the host reads it)
		public List<Vector3> forces = new List<Vector3>();
		public List<Vector3> torques = new List<Vector3>();
		// a clone is pushed on its own, not with its original's list
		internal override void ResetCopy(GameObject go) { base.ResetCopy(go); forces = new List<Vector3>(); torques = new List<Vector3>(); }
		public void AddForce(Vector3 f) { AddForce(f, ForceMode.Force); }
		/// <summary>
		/// Force and Acceleration only record the push and leave velocity as it is; Unity
		/// integrates them over the physics step.
		/// </summary>
		public void AddForce(Vector3 f, ForceMode mode)
		{
			forces.Add(f);
			if (mode == ForceMode.Impulse) velocity += f / mass;
			else if (mode == ForceMode.VelocityChange) velocity += f;
		}
		public void AddRelativeForce(Vector3 f) { AddForce(transform.TransformDirection(f)); }
		public void AddRelativeTorque(float x, float y, float z) { AddRelativeTorque(new Vector3(x, y, z)); }
		public void AddRelativeTorque(Vector3 t) { torques.Add(transform.TransformDirection(t)); }
		/// <summary>
		/// Radius and distance are ignored, so any body gets the full force, while Unity gives less
		/// with distance and none outside the radius.
		/// </summary>
		public void AddExplosionForce(float force, Vector3 position, float radius) { AddForce((transform.position - position).normalized * force); }
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwards) { AddExplosionForce(force, position, radius); }
		/// <summary>
		/// The position is ignored, so no torque arises from it, unlike Unity.
		/// </summary>
		public void AddForceAtPosition(Vector3 f, Vector3 p) { AddForce(f); }
	}

	public class Joint : Component { }
	public enum ConfigurableJointMotion { Locked, Limited, Free }
	public class ConfigurableJoint : Joint
	{
		public ConfigurableJointMotion angularYMotion;
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Vector3 relativeVelocity { get; internal set; }
		public ContactPoint[] contacts { get; internal set; }
	}

	public struct RaycastHit
	{
		public Vector3 point, normal;
		public float distance;
		public Collider collider;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;
		public const int AllLayers = ~0;
		static readonly Dictionary<long, KeyValuePair<Collider, Collider>> touching = new Dictionary<long, KeyValuePair<Collider, Collider>>();

		internal static void Reset() { touching.Clear(); }

		static List<Collider> AllColliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in PlayerLoop.AllObjects())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider && ((Collider)c).Live) list.Add((Collider)c);
			return list;
		}

		static long Key(Collider a, Collider b) { return ((long)a.GetInstanceID() << 32) | (uint)b.GetInstanceID(); }

		// one physics step: moving bodies move, then overlaps become Enter/Stay/Exit messages
		internal static void Step()
		{
			foreach (GameObject go in PlayerLoop.AllObjects())
			{
				Rigidbody rb = go.GetComponent<Rigidbody>();
				// Velocity moves the body with no gravity, drag, constraints or collision
				// response, all of which Unity's physics applies.
				if (rb != null && !rb.isKinematic && go.activeInHierarchy && rb.velocity != Vector3.zero)
					go.transform.position += rb.velocity * Time.fixedDeltaTime;
			}
			List<Collider> all = AllColliders();
			Dictionary<long, KeyValuePair<Collider, Collider>> now = new Dictionary<long, KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
			{
				Bounds bi = all[i].bounds;
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					Rigidbody ra = a.attachedRigidbody;
					if (a.gameObject == b.gameObject || (ra != null && ra == b.attachedRigidbody)) continue;
					// Any two colliders with overlapping bounds make a contact, even with no
					// rigidbody on either, where Unity needs at least one rigidbody to send these
					// messages.
					if (bi.Intersects(b.bounds)) now[Key(a, b)] = new KeyValuePair<Collider, Collider>(a, b);
				}
			}
			foreach (KeyValuePair<long, KeyValuePair<Collider, Collider>> p in now)
				Contact(p.Value.Key, p.Value.Value, touching.ContainsKey(p.Key) ? "Stay" : "Enter");
			foreach (KeyValuePair<long, KeyValuePair<Collider, Collider>> p in touching)
				if (!now.ContainsKey(p.Key)) Contact(p.Value.Key, p.Value.Value, "Exit");
			touching.Clear();
			foreach (KeyValuePair<long, KeyValuePair<Collider, Collider>> p in now) touching[p.Key] = p.Value;
		}

		static void Contact(Collider a, Collider b, string phase)
		{
			bool trigger = a.isTrigger || b.isTrigger;
			if (trigger)
			{
				Send(a, "OnTrigger" + phase, b);
				Send(b, "OnTrigger" + phase, a);
			}
			else
			{
				Send(a, "OnCollision" + phase, MakeCollision(a, b));
				Send(b, "OnCollision" + phase, MakeCollision(b, a));
			}
		}

		static Collision MakeCollision(Collider self, Collider other)
		{
			Rigidbody ra = self.attachedRigidbody, rb = other.attachedRigidbody;
			Vector3 va = ra != null ? ra.velocity : Vector3.zero, vb = rb != null ? rb.velocity : Vector3.zero;
			Vector3 point = other.bounds.ClosestPoint(self.bounds.center);
			return new Collision
			{
				collider = other,
				relativeVelocity = vb - va,
				contacts = new[] { new ContactPoint { point = point, normal = (self.bounds.center - point).normalized, thisCollider = self, otherCollider = other } }
			};
		}

		// to the collider's own object, and to its rigidbody's object where that is another
		static void Send(Collider to, string message, object arg)
		{
			if (!to.Live) return;
			Deliver(to.gameObject, message, arg);
			Rigidbody rb = to.attachedRigidbody;
			if (rb != null && rb.gameObject != to.gameObject) Deliver(rb.gameObject, message, arg);
		}
		static void Deliver(GameObject go, string message, object arg)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed && mb.gameObject.activeInHierarchy) PlayerLoop.Call(mb, message, arg);
			}
		}

		static bool InMask(Collider c, int mask) { return (mask & (1 << c.gameObject.layer)) != 0; }

		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider c in AllColliders())
			{
				RaycastHit h;
				if (InMask(c, layerMask) && c.Raycast(ray, out h, maxDistance)) hits.Add(h);
			}
			hits.Sort((x, y) => x.distance.CompareTo(y.distance));
			return hits.ToArray();
		}
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return RaycastAll(new Ray(origin, direction), maxDistance, layerMask);
		}
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
			hit = hits.Length > 0 ? hits[0] : new RaycastHit();
			return hits.Length > 0;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(new Ray(origin, direction), out hit, maxDistance, layerMask);
		}
		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
		{
			List<Collider> found = new List<Collider>();
			foreach (Collider c in AllColliders())
				if (InMask(c, layerMask) && (c.bounds.ClosestPoint(position) - position).magnitude <= radius) found.Add(c);
			return found.ToArray();
		}
	}
}
