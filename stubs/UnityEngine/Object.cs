// Engine stand-in: Object, GameObject, Component, Behaviour, Transform, with Unity's null rules and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		static int nextId;
		int id = ++nextId;
		string ownName;
		internal bool keepOnLoad;

		public virtual string name
		{
			get { return this is Component ? ((Component)this).gameObject.name : ownName; }
			set { if (this is Component) ((Component)this).gameObject.name = value; else ownName = value; }
		}
		public int GetInstanceID() { return id; }
		// a copy is an object of its own, with an id of its own
		internal void Renumber() { id = ++nextId; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && IsNull(this); }
		public override int GetHashCode() { return id; }
		/// <summary>
		/// Uses the short type name, so a GameObject called Box prints as Box (GameObject), while
		/// Unity prints Box (UnityEngine.GameObject).
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			PlayerLoop.ScheduleDestroy(obj, Time.time + t);
		}
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) PlayerLoop.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object obj)
		{
			if (IsNull(obj)) return;
			GameObject go = obj is Component ? ((Component)obj).gameObject : obj as GameObject;
			// Marks the whole root for keeping even when given a child object, unlike Unity, which
			// applies DontDestroyOnLoad only to root objects and warns otherwise.
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type t)
		{
			Object[] all = FindObjectsOfType(t);
			return all.Length > 0 ? all[0] : null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
		public static Object[] FindObjectsOfType(Type t)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in PlayerLoop.AllObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (t.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components)
					if (t.IsInstanceOfType(c) && (!(c is Behaviour) || ((Behaviour)c).enabled)) found.Add(c);
			}
			return found.ToArray();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, position, rotation, null); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, position, rotation, null); }

		static Object Clone(Object original, Vector3? pos, Quaternion? rot, Transform parent)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject srcGo = original is Component ? ((Component)original).gameObject : original as GameObject;
			if (srcGo == null)
			{
				// Copies every field, the instance ID included, so the copy answers GetInstanceID
				// and GetHashCode with the original's value, whereas Unity gives every
				// instantiated object a new ID.
				Object copy = (Object)original.MemberwiseClone();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = CopyTree(srcGo, map);
			clone.name = srcGo.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Value is Component && !(pair.Value is Transform)) Remap(pair.Value, map);
			Transform t = clone.transform;
			PlayerLoop.AddRoot(clone);
			if (parent != null) t.SetParent(parent, false);
			if (pos.HasValue) t.position = pos.Value;
			if (rot.HasValue) t.rotation = rot.Value;
			clone.Activated();
			return map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name, true);
			go.tag = src.tag; go.layer = src.layer; go.activeSelf = src.activeSelf;
			map[src] = go;
			Transform st = src.transform, t = go.transform;
			t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
			map[st] = t;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				// MemberwiseClone copies all fields, private and unserialized ones too, and
				// ResetCopy renews only the engine's bookkeeping; Unity copies only serialized
				// fields and leaves the rest at their initial values.
				Component copy = (Component)c.MemberwiseClone();
				copy.ResetCopy(go);
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in st.children)
			{
				GameObject cg = CopyTree(child.gameObject, map);
				cg.transform.SetParent(t, false);
			}
			return go;
		}

		static void Remap(Object copy, Dictionary<Object, Object> map)
		{
			// Only fields declared in script types are remapped, and among collections only Object
			// arrays, so a List of references to parts of the original still points at the
			// original, where Unity remaps serialized lists into the clone too.
			for (Type type = copy.GetType(); type != null && type != typeof(Component); type = type.BaseType)
			{
				if (type.Assembly == typeof(Object).Assembly) continue;
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(copy);
					Object o = v as Object;
					if (!ReferenceEquals(o, null) && map.ContainsKey(o)) f.SetValue(copy, map[o]);
					else if (v is Object[])
					{
						Object[] arr = (Object[])((Object[])v).Clone();
						for (int i = 0; i < arr.Length; i++)
							if (!ReferenceEquals(arr[i], null) && map.ContainsKey(arr[i])) arr[i] = map[arr[i]];
						f.SetValue(copy, arr);
					}
				}
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene;
		bool selfActive = true;
		/// <summary>
		/// Any string is accepted here, unlike Unity, whose tag setter throws for a tag that is not
		/// defined in the project.
		/// </summary>
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { PlayerLoop.AddRoot(this); }
		internal GameObject(string name, bool detached)
		{
			this.name = name;
			transform = new Transform();
			transform.Attach(this);
			components.Add(transform);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return selfActive; } internal set { selfActive = value; } }
		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !inScene) return false;
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject.selfActive) return false;
				return true;
			}
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (selfActive == value) return;
			bool was = activeInHierarchy;
			selfActive = value;
			bool now = activeInHierarchy;
			if (!was && now) Activated();
			else if (was && !now) Deactivated();
		}

		// this object and its children came alive in the scene
		internal void Activated()
		{
			if (!activeInHierarchy) return;
			foreach (Component c in components.ToArray())
				if (c is Behaviour) ((Behaviour)c).Wake();
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Activated();
		}
		internal void Deactivated()
		{
			foreach (Component c in components.ToArray())
				if (c is Behaviour) ((Behaviour)c).Sleep();
			PlayerLoop.StopCoroutines(this);
			foreach (Transform child in transform.children.ToArray())
				if (child.gameObject.selfActive) child.gameObject.Deactivated();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.Attach(this);
			components.Add(c);
			// a UI graphic's object carries a RectTransform, as in Unity
			if (c is UI.Graphic && !(transform is RectTransform))
			{
				RectTransform rt = new RectTransform();
				rt.Attach(this);
				transform.HandOver(rt);
				components[components.IndexOf(transform)] = rt;
				transform = rt;
			}
			if (c is Behaviour && activeInHierarchy) ((Behaviour)c).Wake();
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c;
			return null;
		}
		public T[] GetComponents<T>() { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c); }
		public Component[] GetComponents(Type type) { return components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }

		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			Component[] all = GetComponentsInChildren(type, includeInactive);
			return all.Length > 0 ? all[0] : null;
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> found = new List<Component>();
			Collect(this, type, includeInactive, found);
			return found.ToArray();
		}
		static void Collect(GameObject go, Type type, bool includeInactive, List<Component> found)
		{
			if (!includeInactive && !go.selfActive) return;
			found.AddRange(go.GetComponents(type));
			foreach (Transform child in go.transform.children) Collect(child.gameObject, type, includeInactive, found);
		}
		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
		public Component GetComponentInParent(Type type)
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				Component c = t.gameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}
		public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }
		/// <summary>
		/// includeInactive is ignored, so components on inactive ancestors are always included,
		/// while Unity leaves them out when it is false.
		/// </summary>
		public T[] GetComponentsInParent<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			for (Transform t = transform; t != null; t = t.parent) found.AddRange(t.gameObject.GetComponents<T>());
			return found.ToArray();
		}

		public static GameObject Find(string name) { return PlayerLoop.Find(name); }
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}
		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in PlayerLoop.AllObjects())
				if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		internal virtual void Attach(GameObject go) { owner = go; }
		internal virtual void ResetCopy(GameObject go) { owner = go; destroyed = false; Renumber(); }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public Component GetComponent(string type) { return owner.GetComponent(type); }
		public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive) { return owner.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
		public T[] GetComponentsInParent<T>() { return owner.GetComponentsInParent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started, live;
		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (!awoken) return;
				if (value && gameObject.activeInHierarchy) { live = true; PlayerLoop.Message(this, "OnEnable"); }
				else if (!value && live) { live = false; PlayerLoop.Message(this, "OnDisable"); }
			}
		}
		internal override void ResetCopy(GameObject go) { base.ResetCopy(go); awoken = started = live = false; }

		// the object became active: Awake once, then OnEnable
		internal virtual void Wake()
		{
			if (destroyed) return;
			if (!awoken) { awoken = true; PlayerLoop.Message(this, "Awake"); }
			if (isEnabled && !live && !destroyed && gameObject.activeInHierarchy) { live = true; PlayerLoop.Message(this, "OnEnable"); }
		}
		internal virtual void Sleep()
		{
			if (live) { live = false; PlayerLoop.Message(this, "OnDisable"); }
		}
		internal virtual void EngineUpdate() { }
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentT;
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal override void Attach(GameObject go) { base.Attach(go); }

		public Transform parent
		{
			get { return parentT; }
			set { SetParent(value, true); }
		}
		public void SetParent(Transform p) { SetParent(p, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (p == parentT) return;
			Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
			bool wasActive = gameObject.activeInHierarchy;
			if (parentT != null) parentT.children.Remove(this);
			else PlayerLoop.RemoveRoot(gameObject);
			parentT = p;
			if (p != null) { p.children.Add(this); PlayerLoop.SetInScene(gameObject, p.gameObject.inScene); }
			else PlayerLoop.AddRoot(gameObject);
			if (worldPositionStays)
			{
				position = pos; rotation = rot;
				Vector3 ps = p != null ? p.lossyScale : Vector3.one;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			bool nowActive = gameObject.activeInHierarchy;
			if (!wasActive && nowActive) gameObject.Activated();
			else if (wasActive && !nowActive) gameObject.Deactivated();
		}
		static float Div(float a, float b) { return b == 0 ? a : a / b; }
		// gives t this transform's pose, parent and children (an object turning into a UI object)
		internal void HandOver(Transform t)
		{
			t.localPosition = localPosition; t.localRotation = localRotation; t.localScale = localScale;
			t.parentT = parentT;
			if (parentT != null) parentT.children[parentT.children.IndexOf(this)] = t;
			foreach (Transform c in children) { c.parentT = t; t.children.Add(c); }
			children.Clear();
		}
		public void DetachChildren() { foreach (Transform c in children.ToArray()) c.SetParent(null); }

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
			set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 lossyScale { get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public Transform Find(string path)
		{
			Transform t = this;
			if (path.StartsWith("/"))
			{
				// a leading "/" starts at the scene's root objects
				string[] rest = path.Substring(1).Split(new[] { '/' }, 2);
				foreach (GameObject go in PlayerLoop.AllObjects())
					if (go.transform.parentT == null && go.name == rest[0])
						return rest.Length == 1 ? go.transform : go.transform.Find(rest[1]);
				return null;
			}
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children) if (c.gameObject.name == part && !c.destroyed) { next = c; break; }
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(Div(l.x, s.x), Div(l.y, s.y), Div(l.z, s.z));
		}
		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

		public void Translate(Vector3 d) { Translate(d, Space.Self); }
		public void Translate(Vector3 d, Space space) { position += space == Space.Self ? rotation * d : d; }
		public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
		public void Rotate(Vector3 euler, Space space)
		{
			Quaternion q = Quaternion.Euler(euler);
			if (space == Space.Self) localRotation = localRotation * q;
			else rotation = q * rotation;
		}
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void LookAt(Transform target) { if (target != null) LookAt(target.position, Vector3.up); }
		public void LookAt(Vector3 point) { LookAt(point, Vector3.up); }
		public void LookAt(Vector3 point, Vector3 up)
		{
			Vector3 d = point - position;
			if (d.sqrMagnitude > 1e-10f) rotation = Quaternion.LookRotation(d, up);
		}
	}

	public enum Space { World, Self }
}
