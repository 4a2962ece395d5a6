// Stand-in for the Unity engine (not the real engine): the player loop, scenes, input, time, files.
// Host is this stand-in's own face to the program that runs it (the example host and the tests):
// it registers scenes and prefabs, loads a scene, sets the input of a frame and plays frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Host
	{
		public record Control(string Kind, Rect Rect, string Text, string Image, Color Color);

		static readonly List<(int index, string name, Action build)> scenes = new List<(int, string, Action)>();
		static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly List<GameObject> live = new List<GameObject>();
		static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static object pendingLoad;
		static Vector2? click;
		internal static bool building, assetMode, clickTaken, holdTaken;
		internal static Vector2? clickNow, held;
		internal static MonoBehaviour guiCurrent;

		public static int LoadedLevel { get; private set; } = -1;
		public static string LoadedLevelName { get; private set; }
		public static readonly HashSet<string> Keys = new HashSet<string>();
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
		internal static readonly Dictionary<string, float> axisValues = new Dictionary<string, float>();
		public static readonly List<Touch> Touches = new List<Touch>();
		public static readonly List<Control> Drawn = new List<Control>();
		public static readonly List<string> Errors = new List<string>();
		public static Action<string> Output = Console.WriteLine;

		public static void Reset()
		{
			scenes.Clear(); prefabs.Clear(); pendingAwake.Clear(); Keys.Clear(); Axes.Clear(); axisValues.Clear(); Touches.Clear(); Drawn.Clear(); Errors.Clear();
			foreach (var g in live.ToList()) g.DestroyTree();
			live.Clear();
			pendingLoad = null; click = null; clickNow = null; held = null; building = assetMode = false;
			LoadedLevel = -1; LoadedLevelName = null;
			Time.time = 0; Time.timeScale = 1;
			SetScreen(800, 480);
			GUI.Restart();
			WWW.client = null;
		}

		public static void Scene(int index, string name, Action build) => scenes.Add((index, name, build));
		public static void Scene(string name, Action build) => scenes.Add((-1, name, build));
		public static GameObject Prefab(string name, Action<GameObject> build)
		{
			assetMode = true;
			try { var go = new GameObject(name); build(go); return prefabs[name] = go; }
			finally { assetMode = false; }
		}
		internal static Object Resource(string name) => prefabs.TryGetValue(name, out var go) ? go : null;

		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }
		public static void Click(float x, float y) => click = new Vector2(x, y);
		public static void Hold(float x, float y)
		{
			held = new Vector2(x, y);
			Touches.Clear();
			Touches.Add(new Touch { position = new Vector2(x, Screen.height - y), phase = TouchPhase.Began });
		}
		public static void Release() { held = null; Touches.Clear(); }

		public static IEnumerable<GameObject> LiveObjects() => live.Where(g => g).ToList();
		internal static void Register(GameObject go) { if (assetMode) go.asset = true; else live.Add(go); }
		internal static void Unregister(GameObject go) => live.Remove(go);

		internal static void Added(MonoBehaviour mb) { if (!mb.gameObject.asset) Awaken(mb); }
		internal static void Awaken(MonoBehaviour mb)
		{
			if (building) { pendingAwake.Add(mb); return; }
			if (mb.awoken || !mb || mb.gameObject.asset || !mb.gameObject.activeInHierarchy) return;
			mb.awoken = true;
			Call(mb, "Awake");
		}

		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var m)) return m;
			for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
			return methods[(type, name)] = m;
		}

		// Messages are found by name, as Unity finds them; an exception is printed and the frame goes on.
		static void Call(MonoBehaviour mb, string name, object arg = null)
		{
			var m = Method(mb.GetType(), name);
			if (m == null) return;
			try { m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}
		static void Report(Exception e) { Errors.Add(e.ToString()); Output("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n')[0].Trim()); }

		public static void Send(GameObject go, string message, object arg)
		{
			foreach (var mb in go.GetComponents<MonoBehaviour>()) if (mb && mb.awoken) Call(mb, message, arg);
		}

		static IEnumerable<MonoBehaviour> Behaviours() =>
			live.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()
				.Where(mb => mb && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy);

		public static void Load(int index) => Load((object)index);
		public static void Load(string name) => Load((object)name);
		static void Load(object level)
		{
			var scene = scenes.FirstOrDefault(s => level is int i ? s.index == i : s.name == (string)level);
			if (scene.build == null) { Output("Level '" + level + "' couldn't be loaded: no such scene."); return; }
			foreach (var g in live.ToList()) if (g && g.transform.parent == null) g.DestroyTree();
			LoadedLevel = scene.index; LoadedLevelName = scene.name;
			building = true;
			try { scene.build(); }
			finally { building = false; }
			var awake = pendingAwake.ToList();
			pendingAwake.Clear();
			foreach (var mb in awake) Awaken(mb);
		}
		internal static void LoadLater(object level) { pendingLoad = level; Output("LoadLevel " + level); }

		public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }
		public static void Frame()
		{
			// Each frame advances a fixed 0.02 s times timeScale in this stub, unlike Unity, where
			// deltaTime is the real time the last frame took.
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			clickNow = click; click = null; clickTaken = holdTaken = false;
			// An axis moves toward the value the host holds it at by 3 a second, both ways, as Unity's keys do.
			foreach (var axis in Axes.Keys.Union(axisValues.Keys).ToList())
			{
				float now = axisValues.GetValueOrDefault(axis), target = Axes.GetValueOrDefault(axis);
				axisValues[axis] = now + Mathf.Clamp(target - now, -0.06f, 0.06f);
			}
			foreach (var mb in Behaviours()) if (!mb.started) { mb.started = true; Call(mb, "Start"); }
			// FixedUpdate runs exactly once per frame here, before the physics step. Unity runs it
			// zero or more times per frame to keep pace with its fixed timestep.
			foreach (var mb in Behaviours()) Call(mb, "FixedUpdate");
			Physics.Step(Time.deltaTime);
			foreach (var mb in Behaviours()) Call(mb, "Update");
			foreach (var mb in Behaviours()) StepCoroutines(mb);
			foreach (var mb in Behaviours()) Call(mb, "LateUpdate");
			Drawn.Clear();
			foreach (var mb in Behaviours().Where(b => Method(b.GetType(), "OnGUI") != null).OrderBy(b => b.guiDepth).ToList())
			{
				guiCurrent = mb;
				GUI.ResetState();
				Call(mb, "OnGUI");
			}
			guiCurrent = null;
			for (int i = 0; i < Touches.Count; i++)
				if (Touches[i].phase == TouchPhase.Began) Touches[i] = Touches[i] with { phase = TouchPhase.Stationary };
			if (pendingLoad != null) { var level = pendingLoad; pendingLoad = null; Load(level); }
		}

		static void StepCoroutines(MonoBehaviour mb)
		{
			foreach (var routine in mb.coroutines.ToList())
			{
				if (routine.Current is WWW w && !w.isDone) continue;
				try { if (routine.MoveNext()) continue; }
				catch (Exception e) { Report(e); }
				mb.coroutines.Remove(routine);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; } = 0.02f;
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// The screen starts at 800 by 480 and changes only through Host.SetScreen. Unity reports
		/// the real window or display size.
		/// </summary>
		public static int width { get; internal set; } = 800;
		public static int height { get; internal set; } = 480;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public record struct Touch(Vector2 position, Vector2 deltaPosition, TouchPhase phase);
	public enum KeyCode { None, C, D, X, Z }

	public static class Input
	{
		public static float GetAxis(string axisName) => Host.axisValues.GetValueOrDefault(axisName);
		/// <summary>
		/// A name the host has not put in Keys gives false here. Unity throws for a key name it
		/// does not know.
		/// </summary>
		public static bool GetKey(string name) => Host.Keys.Contains(name);
		public static bool GetKey(KeyCode key) => key != KeyCode.None && Host.Keys.Contains(key.ToString());
		public static int touchCount => Host.Touches.Count;
		public static Touch[] touches => Host.Touches.ToArray();
	}

	public static class Application
	{
		public static string persistentDataPath
		{
			get
			{
				// The folder comes from the UNITY_PERSISTENT_DATA_PATH environment variable, or
				// else a save folder under the working directory, and it is created on every read.
				// Unity gives a fixed per-platform folder for the application.
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ?? Path.Combine(Environment.CurrentDirectory, "save");
				Directory.CreateDirectory(path);
				return path;
			}
		}
		public static void LoadLevel(int index) => Host.LoadLater(index);
		public static void LoadLevel(string name) => Host.LoadLater(name);
		/// <summary>
		/// The address is only printed, not opened. Unity opens it in the system's browser or
		/// handler.
		/// </summary>
		public static void OpenURL(string url) => Host.Output("OpenURL " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Output(message?.ToString() ?? "Null");
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// The prefs are kept as key=value lines in a text file next to the game's save files, and
		/// each get or set reads that whole file again. Unity keeps them in the platform's own
		/// preference store.
		/// </summary>
		static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
		static Dictionary<string, string> Read() =>
			File.Exists(FilePath) ? File.ReadAllLines(FilePath).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => Read().TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetString(string key, string value)
		{
			var prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(FilePath, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Resources
	{
		public static Object Load(string path) => Host.Resource(path);
	}

	// A real HTTP GET of its address (HttpClient honours the http_proxy setting); no network ends with 0 bytes.
	public class WWW : IDisposable
	{
		internal static HttpClient client;
		readonly Task<byte[]> download;
		public WWW(string url)
		{
			client ??= new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
			download = Fetch(client, url);
		}
		static async Task<byte[]> Fetch(HttpClient http, string url)
		{
			try { return await http.GetByteArrayAsync(url); }
			catch (Exception) { return Array.Empty<byte>(); }
		}
		public bool isDone => download.IsCompleted;
		public int bytesDownloaded => isDone ? download.Result.Length : 0;
		public void Dispose() { }   // nothing native to release here
	}
}
