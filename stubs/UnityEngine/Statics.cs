// Engine stand-in: Time, Debug, Application, scenes, PlayerPrefs, Resources, Input, Screen and WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1;
		public static float time { get; private set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		/// <summary>
		/// Both follow the sum of frame steps rather than a clock, and smoothDeltaTime is the plain
		/// scaled step, with none of Unity's smoothing.
		/// </summary>
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get; private set; }
		public static float timeScale { get { return scale; } set { scale = Math.Max(0, value); } }

		internal static void BeginFrame(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			deltaTime = dt * scale;
			time += deltaTime;
		}
		internal static void Reset()
		{
			time = unscaledTime = deltaTime = unscaledDeltaTime = 0;
			scale = 1; fixedDeltaTime = 0.02f;
		}
	}

	public static class Debug
	{
		// the host may listen to what the game logs
		public static event Action<string> Logged;
		static void Write(string kind, object message)
		{
			string line = kind + (message == null ? "Null" : message.ToString());
			Console.WriteLine(line);
			if (Logged != null) Logged(line);
		}
		public static void Log(object message) { Write("", message); }
		public static void LogError(object message) { Write("Error: ", message); }
		public static void LogException(Exception e) { Write("Exception: ", e); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Application
	{
		public static string loadedLevelName { get { return SceneManagement.SceneManager.GetActiveScene().name; } }
		public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
		public static AsyncOperation LoadLevelAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name); }
		public static void Quit()
		{
			Debug.Log("Application.Quit");
			PlayerLoop.Broadcast("OnApplicationQuit");
			PlayerPrefs.Save();
			PlayerLoop.QuitRequested = true;
		}
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); OpenedURL = url; }
		// the last address the game opened (the host reads it)
		public static string OpenedURL { get; private set; }
		internal static void Reset() { OpenedURL = null; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
		static string path;

		// where the prefs are kept between runs; null keeps them in memory only. Reads what the file holds.
		public static string FilePath
		{
			get { return path; }
			set
			{
				path = value;
				ints.Clear(); floats.Clear(); strings.Clear();
				if (path == null || !File.Exists(path)) return;
				foreach (string line in File.ReadAllLines(path))
				{
					string[] p = line.Split('\t');
					if (p.Length != 3) continue;
					string key = Unescape(p[1]), v = Unescape(p[2]);
					if (p[0] == "i") ints[key] = int.Parse(v);
					else if (p[0] == "f") floats[key] = float.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
					else strings[key] = v;
				}
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }

		public static void Save()
		{
			if (path == null) return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, int> p in ints) sb.Append("i\t").Append(Escape(p.Key)).Append('\t').Append(p.Value).Append('\n');
			foreach (KeyValuePair<string, float> p in floats) sb.Append("f\t").Append(Escape(p.Key)).Append('\t').Append(p.Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)).Append('\n');
			foreach (KeyValuePair<string, string> p in strings) sb.Append("s\t").Append(Escape(p.Key)).Append('\t').Append(Escape(p.Value)).Append('\n');
			File.WriteAllText(path, sb.ToString());
		}

		static void Drop(string key) { ints.Remove(key); floats.Remove(key); strings.Remove(key); }
		public static void SetInt(string key, int value) { Drop(key); ints[key] = value; }
		public static void SetFloat(string key, float value) { Drop(key); floats[key] = value; }
		public static void SetString(string key, string value) { Drop(key); strings[key] = value; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { float v; return floats.TryGetValue(key, out v) ? v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return strings.TryGetValue(key, out v) ? v : defaultValue; }
		public static bool HasKey(string key) { return ints.ContainsKey(key) || floats.ContainsKey(key) || strings.ContainsKey(key); }
		public static void DeleteKey(string key) { Drop(key); }
		public static void DeleteAll() { ints.Clear(); floats.Clear(); strings.Clear(); }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		internal static void Reset() { loaded.Clear(); }

		// missing art: a blank placeholder of the asked type, named by the path's last part
		public static Object Load(string path) { return Load(path, typeof(GameObject)); }
		public static Object Load(string path, Type type)
		{
			string key = type.FullName + ":" + path;
			Object o;
			if (loaded.TryGetValue(key, out o) && o) return o;
			string name = path.Substring(path.LastIndexOf('/') + 1);
			// Unity returns null for a path with no asset, while here every path yields an object,
			// kept per type and path while it lives.
			if (type == typeof(GameObject) || type == typeof(Object)) o = PlayerLoop.Detached(name);
			else if (typeof(Component).IsAssignableFrom(type)) o = PlayerLoop.Detached(name).AddComponent(type);
			else { o = (Object)Activator.CreateInstance(type, true); o.name = name; }
			loaded[key] = o;
			return o;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
		public float deltaTime;
		public int tapCount;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int i) { return touches[i]; }
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static bool[] mouseButtons = new bool[3];

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		/// <summary>
		/// An unknown name gives KeyCode.None and so false, while Unity throws ArgumentException
		/// for an unknown key name.
		/// </summary>
		public static bool GetKey(string key) { return held.Contains(Named(key)); }
		public static bool GetKeyDown(string key) { return down.Contains(Named(key)); }
		public static bool GetKeyUp(string key) { return up.Contains(Named(key)); }
		// key names as Unity writes them: "up", "left", "space", "a"
		static KeyCode Named(string key)
		{
			KeyCode k;
			return Enum.TryParse(key + "Arrow", true, out k) || Enum.TryParse(key, true, out k) ? k : KeyCode.None;
		}
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
		/// <summary>
		/// Returns just what the host set, or 0 for an unset name; Unity smooths keyboard axes and
		/// throws for an axis that is not set up.
		/// </summary>
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0; }
		public static bool GetMouseButton(int b) { return mouseButtons[b]; }
		/// <summary>
		/// Same as GetMouseButton: true on every frame the button is held, not only the frame it
		/// went down as in Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int b) { return mouseButtons[b]; }

		// the host presses and releases keys and sets axes
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed && held.Add(key)) down.Add(key);
			if (!pressed && held.Remove(key)) up.Add(key);
		}
		public static void SetAxis(string name, float value) { axes[name] = value; }
		internal static void EndFrame() { down.Clear(); up.Clear(); }
		internal static void Reset()
		{
			held.Clear(); down.Clear(); up.Clear(); axes.Clear();
			touches = new Touch[0]; acceleration = Vector3.zero; mousePosition = Vector3.zero; mouseButtons = new bool[3];
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed sizes, where Unity reports the real window size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	// this machine has no network: a request ends at once with an error, as offline
	public class WWW : IDisposable
	{
		public WWW(string url) { }
		public bool isDone { get { return true; } }
		public string error { get { return "Cannot resolve destination host"; } }
		public void Dispose() { }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		static Scene active;
		// the scene last asked for, before it comes up at the end of the frame
		public static string Requested { get; private set; }
		public static Scene GetActiveScene() { return active; }
		public static void LoadScene(string name) { Requested = name; PlayerLoop.pendingScene = name; }
		public static AsyncOperation LoadSceneAsync(string name)
		{
			LoadScene(name);
			// Reports done at once, though the scene only comes up at the end of the frame;
			// Unity's isDone stays false until loading ends.
			return new AsyncOperation { isDone = true };
		}
		internal static void Loaded(string name)
		{
			active = new Scene { name = name };
		}
		// the host names the scene it builds
		public static void SetActive(string name) { Requested = null; active = new Scene { name = name }; }
		internal static void Reset() { Requested = null; active = new Scene { name = "" }; }
	}
}
