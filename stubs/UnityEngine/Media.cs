// Engine stand-in: animation, sound, particles, rendering, cameras and the navigation agent keep the state the scripts set and read.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Space = 32, A = 97, C = 99, D = 100, E = 101, F = 102, Q = 113, S = 115, W = 119, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276 }
	public enum WrapMode { Default = 0, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public float length = 1;
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1, time, length = 1;
		public bool enabled;
		public WrapMode wrapMode;
		public AnimationClip clip;
	}

	// legacy animation: the clip that plays runs its time on; a clip that doesn't loop ends after its length
	public class Animation : Behaviour, IEnumerable
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		// a clone plays on its own
		internal override void ResetCopy(GameObject go) { base.ResetCopy(go); states = new Dictionary<string, AnimationState>(); }
		public WrapMode wrapMode;
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name, wrapMode = wrapMode };
				return s;
			}
		}
		public IEnumerator GetEnumerator() { return states.Values.GetEnumerator(); }
		public bool IsPlaying(string name) { AnimationState s; return states.TryGetValue(name, out s) && s.enabled; }
		/// <summary>
		/// Returns true for any name and makes a state for it, while Unity returns false when there
		/// is no clip of that name.
		/// </summary>
		public bool Play(string name)
		{
			foreach (AnimationState s in states.Values) s.enabled = false;
			AnimationState st = this[name];
			st.enabled = true; st.time = 0;
			return true;
		}
		/// <summary>
		/// Switches to the clip at once, with none of the blending over time that Unity's CrossFade
		/// does.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public void Stop() { foreach (AnimationState s in states.Values) s.enabled = false; }
		public void Stop(string name) { this[name].enabled = false; }
		internal override void EngineUpdate()
		{
			foreach (AnimationState s in states.Values)
			{
				if (!s.enabled) continue;
				s.time += Time.deltaTime * s.speed;
				if (s.time >= s.length && s.wrapMode != WrapMode.Loop && s.wrapMode != WrapMode.PingPong && s.wrapMode != WrapMode.ClampForever)
					s.enabled = false;
			}
		}
	}

	public class AudioClip : Object { public float length = 1; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1, time, minDistance = 1, dopplerLevel = 1;
		public bool loop, playOnAwake = true;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; time = 0; }
		public void Stop() { isPlaying = false; }
		/// <summary>
		/// Empty in this stub, so no sound plays and no object is made, while Unity creates a
		/// temporary object that plays the clip and then destroys itself.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { }
		internal override void Wake()
		{
			bool first = !awoken;
			base.Wake();
			if (first && playOnAwake && clip != null) Play();
		}
		internal override void EngineUpdate()
		{
			if (!isPlaying) return;
			time += Time.deltaTime * pitch;
			if (!loop && clip != null && time >= clip.length) isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Shader : Object { }
	public class Texture : Object { }

	public class Material : Object
	{
		public Shader shader;
		public Material(Shader shader) { this.shader = shader; }
	}

	public class Renderer : Component
	{
		bool isEnabled = true;
		Material mat;
		public Material[] materials = new Material[0];
		public Material material
		{
			get { if (mat == null) mat = materials.Length > 0 ? materials[0] : new Material((Shader)null); return mat; }
			set { mat = value; }
		}
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
		// a unit cube under the object's transform
		public Bounds bounds { get { Vector3 s = transform.lossyScale; return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z))); } }
	}
	public class MeshRenderer : Renderer { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000;
		public Rect rect = new Rect(0, 0, 1, 1);
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = transform.InverseTransformPoint(p);
			float h = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * Math.Max(l.z, 1e-5f);
			return new Vector3(0.5f + l.x / (h * aspect) / 2, 0.5f + l.y / h / 2, l.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
		}
	}

	public static class GeometryUtility
	{
		// left, right, bottom, top, near, far, normals facing inside
		public static Plane[] CalculateFrustumPlanes(Camera cam)
		{
			Transform t = cam.transform;
			Vector3 pos = t.position, fwd = t.forward, up = t.up, right = t.right;
			float v = cam.fieldOfView * 0.5f * Mathf.Deg2Rad;
			float h = (float)Math.Atan(Math.Tan(v) * cam.aspect);
			return new[]
			{
				new Plane(Quaternion.AngleAxis(-h * Mathf.Rad2Deg, up) * right, pos),
				new Plane(Quaternion.AngleAxis(h * Mathf.Rad2Deg, up) * -right, pos),
				new Plane(Quaternion.AngleAxis(v * Mathf.Rad2Deg, right) * up, pos),
				new Plane(Quaternion.AngleAxis(-v * Mathf.Rad2Deg, right) * -up, pos),
				new Plane(fwd, pos + fwd * cam.nearClipPlane),
				new Plane(-fwd, pos + fwd * cam.farClipPlane),
			};
		}
		public static bool TestPlanesAABB(Plane[] planes, Bounds b)
		{
			foreach (Plane p in planes)
			{
				Vector3 n = p.normal, e = b.extents;
				float r = e.x * Math.Abs(n.x) + e.y * Math.Abs(n.y) + e.z * Math.Abs(n.z);
				if (p.GetDistanceToPoint(b.center) < -r) return false;
			}
			return true;
		}
	}

	public static class Gizmos
	{
		public static Color color;
		/// <summary>
		/// Draws nothing in this stub; Unity draws these in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawWireSphere(Vector3 c, float r) { }
	}

	// moves its transform straight toward its destination at its speed while not stopped
	public class NavMeshAgent : Behaviour
	{
		Vector3 target;
		bool hasTarget;
		public float speed = 3.5f, stoppingDistance;
		public bool autoBraking = true, updateRotation = true, updatePosition = true, isStopped;
		public Vector3 velocity { get; private set; }
		public Vector3 destination { get { return hasTarget ? target : transform.position; } set { SetDestination(value); } }
		public float remainingDistance { get { return hasTarget ? Vector3.Distance(transform.position, target) : 0; } }
		public bool SetDestination(Vector3 p) { target = p; hasTarget = true; return true; }
		public void Stop() { isStopped = true; }
		internal override void EngineUpdate()
		{
			velocity = Vector3.zero;
			if (!hasTarget || isStopped || !updatePosition) return;
			Vector3 pos = transform.position, to = target - pos;
			if (to.magnitude <= stoppingDistance) return;
			Vector3 next = Vector3.MoveTowards(pos, target, speed * Time.deltaTime);
			if (to.magnitude - stoppingDistance < (next - pos).magnitude) next = pos + to.normalized * (to.magnitude - stoppingDistance);
			velocity = Time.deltaTime > 0 ? (next - pos) / Time.deltaTime : Vector3.zero;
			transform.position = next;
			Vector3 flat = new Vector3(to.x, 0, to.z);
			if (updateRotation && flat.sqrMagnitude > 1e-6f) transform.rotation = Quaternion.LookRotation(flat);
		}
	}
	public struct NavMeshHit { public Vector3 position; public bool hit; }
	public static class NavMesh
	{
		/// <summary>
		/// Always reports a hit at the source itself and ignores maxDistance and areaMask, while
		/// Unity returns false when no navigation-mesh point lies within maxDistance.
		/// </summary>
		public static bool SamplePosition(Vector3 source, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit { position = source, hit = true };
			return true;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
	public class PropertyAttribute : Attribute { }
	public class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tip) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute { public RequireComponent(Type t) { } }
	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }
}
