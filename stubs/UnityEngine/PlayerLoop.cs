// Engine stand-in: the scene and the player loop that a host (the example, the tests) steps frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal class Invocation { public string method; public float at, rate; }

		static readonly List<GameObject> roots = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static float fixedAccumulator;
		internal static string pendingScene;

		// true once Application.Quit was called
		public static bool QuitRequested { get; internal set; }

		// an empty scene, time at zero, nothing pending (PlayerPrefs are the host's to clear)
		public static void Reset()
		{
			foreach (GameObject go in roots.ToArray()) DestroyNow(go);
			roots.Clear();
			pendingDestroy.Clear();
			pendingScene = null;
			fixedAccumulator = 0;
			QuitRequested = false;
			Time.Reset();
			Input.Reset();
			Physics.Reset();
			SceneManagement.SceneManager.Reset();
			Application.Reset();
			Resources.Reset();
		}

		public static void Frames(int count, float deltaTime)
		{
			for (int i = 0; i < count && !QuitRequested; i++) Frame(deltaTime);
		}

		public static void Frame(float deltaTime)
		{
			Time.BeginFrame(deltaTime);
			foreach (Behaviour b in LiveBehaviours())
				if (!b.started && b.live && b.awoken) { b.started = true; StartBehaviour(b); }

			fixedAccumulator += Time.deltaTime;
			float dt = Time.deltaTime;
			// Runs every fixed step the accumulated time holds, with no cap, unlike Unity, whose
			// Time.maximumDeltaTime limits the steps of a long frame.
			while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (Behaviour b in LiveBehaviours()) if (b.started) Message(b, "FixedUpdate");
				Physics.Step();
				Resume(o => o is WaitForFixedUpdate);
			}
			Time.deltaTime = dt;

			foreach (Behaviour b in LiveBehaviours())
			{
				if (!b.started) continue;
				b.EngineUpdate();
				Message(b, "Update");
			}
			RunInvokes();
			Resume(o => o == null || o is WaitForSeconds || o is Coroutine || o is AsyncOperation || o is WWW || o is IEnumerator);
			foreach (Behaviour b in LiveBehaviours()) if (b.started) Message(b, "LateUpdate");
			Resume(o => o is WaitForEndOfFrame);
			EndOfFrame();
			Input.EndFrame();
		}

		internal static void Broadcast(string message)
		{
			foreach (Behaviour b in LiveBehaviours()) Message(b, message);
		}

		static void StartBehaviour(Behaviour b)
		{
			MethodInfo m = FindMethod(b.GetType(), "Start", 0);
			if (m == null) return;
			try
			{
				object r = m.Invoke(b, null);
				if (r is IEnumerator && b is MonoBehaviour) ((MonoBehaviour)b).StartCoroutine((IEnumerator)r);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}

		static List<Behaviour> LiveBehaviours()
		{
			List<Behaviour> list = new List<Behaviour>();
			foreach (GameObject go in AllObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Behaviour b = c as Behaviour;
					if (b != null && !b.destroyed && b.enabled && b.live) list.Add(b);
				}
			}
			return list;
		}

		internal static IEnumerable<GameObject> AllObjects()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (GameObject r in roots.ToArray()) AddTree(r, all);
			return all;
		}
		static void AddTree(GameObject go, List<GameObject> all)
		{
			if (go.destroyed) return;
			all.Add(go);
			foreach (Transform c in go.transform.children) AddTree(c.gameObject, all);
		}

		internal static void AddRoot(GameObject go)
		{
			SetInScene(go, true);
			if (!roots.Contains(go)) roots.Add(go);
		}
		internal static void RemoveRoot(GameObject go) { roots.Remove(go); }
		internal static void SetInScene(GameObject go, bool value)
		{
			go.inScene = value;
			foreach (Transform c in go.transform.children) SetInScene(c.gameObject, value);
		}

		// a prefab-like object: held outside the scene, never updated
		internal static GameObject Detached(string name) { return new GameObject(name, true); }

		public static GameObject Find(string path)
		{
			if (string.IsNullOrEmpty(path)) return null;
			bool anchored = path.StartsWith("/");
			string[] parts = path.TrimStart('/').Split('/');
			foreach (GameObject go in AllObjects())
			{
				if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
				Transform t = go.transform;
				bool match = true;
				for (int i = parts.Length - 2; i >= 0 && match; i--)
				{
					t = t.parent;
					match = t != null && t.gameObject.name == parts[i];
				}
				if (match && anchored && t.parent != null) match = false;
				if (match) return go;
			}
			return null;
		}

		// calls a message by reflection, public or private; false when the object has no such method
		internal static bool Message(Behaviour b, string method) { return Call(b, method, null); }
		internal static bool Call(Behaviour b, string method, object arg)
		{
			MethodInfo m = FindMethod(b.GetType(), method, arg == null ? 0 : 1);
			if (m == null && arg != null) m = FindMethod(b.GetType(), method, 0);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { arg });
				if (r is IEnumerator && b is MonoBehaviour && b.gameObject.activeInHierarchy) ((MonoBehaviour)b).StartCoroutine((IEnumerator)r);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			catch (ArgumentException e) { Debug.LogException(e); }
			return true;
		}

		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			string key = type.FullName + ":" + name + ":" + args;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args) { found = m; break; }
			if (found == null && args == 0)
				for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == name && m.GetParameters().Length == 1 && m.GetParameters()[0].IsOptional) { found = m; break; }
			methods[key] = found;
			return found;
		}

		// runs a coroutine up to its next yield
		internal static void Advance(Coroutine c)
		{
			c.frame = Time.frameCount;
			while (!c.done)
			{
				if (c.stack.Count == 0) { Finish(c); return; }
				IEnumerator top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Debug.LogException(e);
					Finish(c);
					return;
				}
				if (c.done) return;
				if (!more) { c.stack.Pop(); c.waitingOn = null; continue; }
				object y = top.Current;
				if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
				c.waitingOn = y;
				if (y is WaitForSeconds) c.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				return;
			}
		}

		internal static void Finish(Coroutine c)
		{
			c.done = true;
			c.owner.coroutines.Remove(c);
		}

		static bool Ready(Coroutine c)
		{
			object w = c.waitingOn;
			if (w is WaitForSeconds) return Time.time >= c.resumeAt;
			if (w is Coroutine) return ((Coroutine)w).done;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			if (w is WWW) return ((WWW)w).isDone;
			return true;
		}

		static void Resume(Predicate<object> phase)
		{
			foreach (GameObject go in AllObjects())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component comp in go.components.ToArray())
				{
					MonoBehaviour mb = comp as MonoBehaviour;
					if (mb == null || mb.destroyed) continue;
					foreach (Coroutine c in mb.coroutines.ToArray())
						if (!c.done && phase(c.waitingOn) && Ready(c) && (c.frame != Time.frameCount || c.waitingOn is WaitForEndOfFrame)) Advance(c);
				}
			}
		}

		static void RunInvokes()
		{
			foreach (GameObject go in AllObjects())
				foreach (Component comp in go.components.ToArray())
				{
					MonoBehaviour mb = comp as MonoBehaviour;
					if (mb == null || mb.destroyed || !go.activeInHierarchy) continue;
					foreach (Invocation i in mb.invokes.ToArray())
					{
						if (Time.time < i.at || !mb.invokes.Contains(i)) continue;
						if (i.rate > 0) i.at += i.rate; else mb.invokes.Remove(i);
						if (!Call(mb, i.method, null)) Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + i.method + " couldn't be called.");
					}
				}
		}

		internal static void ScheduleDestroy(Object obj, float at)
		{
			pendingDestroy.Add(new KeyValuePair<Object, float>(obj, at));
		}

		static void EndOfFrame()
		{
			foreach (KeyValuePair<Object, float> p in pendingDestroy.ToArray())
				if (Time.time >= p.Value) { pendingDestroy.Remove(p); DestroyNow(p.Key); }
			if (pendingScene != null)
			{
				string scene = pendingScene;
				pendingScene = null;
				foreach (GameObject go in roots.ToArray()) if (!go.keepOnLoad) DestroyNow(go);
				SceneManagement.SceneManager.Loaded(scene);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				bool wasActive = go.activeInHierarchy;
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) DestroyComponent(c, wasActive);
				go.destroyed = true;
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				roots.Remove(go);
				return;
			}
			Component comp = obj as Component;
			// Destroying a Transform destroys its whole object here, while Unity refuses it and
			// logs an error.
			if (comp is Transform) { DestroyNow(comp.gameObject); return; }
			if (comp != null)
			{
				DestroyComponent(comp, comp.gameObject.activeInHierarchy);
				comp.gameObject.components.Remove(comp);
				return;
			}
			obj.destroyed = true;
		}

		static void DestroyComponent(Component c, bool wasActive)
		{
			Behaviour b = c as Behaviour;
			if (b != null)
			{
				if (wasActive) b.Sleep();
				MonoBehaviour mb = b as MonoBehaviour;
				if (mb != null) { mb.StopAllCoroutines(); mb.invokes.Clear(); }
				if (b.awoken) Message(b, "OnDestroy");
			}
			c.destroyed = true;
		}

		// the object went inactive: its coroutines end, as in Unity
		internal static void StopCoroutines(GameObject go)
		{
			foreach (Component c in go.components)
				if (c is MonoBehaviour) ((MonoBehaviour)c).StopAllCoroutines();
		}
	}
}
