// Stand-in for the Unity 4 engine's player loop (UnityEngine): scene loading, the script callbacks
// found by name, Invoke timers on scaled game time, Destroy, and the static Application, Time,
// PlayerPrefs and Random. Engine is the host's side: the program that plays the scenes sets them
// up, runs the frames and delivers input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Timer { public MonoBehaviour target; public string method; public Object victim; public double due, repeat; }

		// The host's scenes by build index: each builds its objects; templates go through Prefab.
		public static (string name, Action build)[] scenes;
		public static bool quit;
		public const double frameTime = 0.02;

		internal static List<GameObject> all = new List<GameObject>();
		internal static int loadedLevel = -1, pendingLevel = -1;
		static bool building;
		static List<Timer> timers = new List<Timer>();
		static double clock;

		public static string SavedPrefs() { return string.Join(" ", PlayerPrefs.saved.Select(kv => kv.Key + "=" + kv.Value)); }

		public static void Log(object message) { Console.WriteLine(message); }

		public static void LoadLevel(int index)
		{
			foreach (GameObject go in all) Kill(go);
			all = new List<GameObject>();
			timers.Clear();
			loadedLevel = index;
			pendingLevel = -1;
			building = true;
			scenes[index].build();
			building = false;
			foreach (GameObject go in all.ToArray())
				if (go.transform.parent == null) Changed(new List<Behaviour>(), go);
		}

		// Makes an object built by the host a template outside the scene, as a prefab is.
		public static void Prefab(GameObject go) { go.prefab = true; }

		// One frame: Start for new scripts, then the input (taps, hits; an exception is printed as a
		// callback's is), Update, the due timers, and a requested scene load.
		public static void Frame(Action input = null)
		{
			Time.deltaTime = (float)(frameTime * Time.timeScale);
			clock += frameTime * Time.timeScale;
			List<Behaviour> live = Live(null);
			foreach (Behaviour b in live)
				if (!b.started && IsLive(b)) { b.started = true; Call(b, "Start"); }
			try { if (input != null) input(); }
			catch (Exception e) { Report(e.TargetSite.DeclaringType.Name + "." + e.TargetSite.Name, e); }
			foreach (Behaviour b in live)
				if (b.started && IsLive(b)) Call(b, "Update");
			foreach (Timer t in timers.Where(t => t.due <= clock + 1e-6).OrderBy(t => t.due).ToList())
			{
				if (!timers.Contains(t)) continue;
				if (t.repeat > 0f) t.due += t.repeat; else timers.Remove(t);
				if (t.method == null) Destroy(t.victim, 0f); else Call(t.target, t.method);
			}
			if (pendingLevel >= 0) LoadLevel(pendingLevel);
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frameTime); i > 0 && !quit; i--) Frame();
		}

		// The objects of the loaded scene that are active in the hierarchy.
		internal static IEnumerable<GameObject> Scene()
		{
			return all.Where(go => Object.Alive(go) && !go.transform.root.gameObject.prefab && go.activeInHierarchy);
		}

		static bool IsLive(Behaviour b)
		{
			return Object.Alive(b) && b.enabled && b.go.activeInHierarchy && !b.transform.root.gameObject.prefab;
		}

		// The behaviours below root (the whole scene when null) that now get callbacks.
		internal static List<Behaviour> Live(GameObject root)
		{
			IEnumerable<GameObject> gos = root == null ? all.ToArray() : Below(root);
			return gos.SelectMany(go => go.components.OfType<Behaviour>()).Where(IsLive).ToList();
		}

		static IEnumerable<GameObject> Below(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform)
				foreach (GameObject g in Below(child.gameObject)) yield return g;
		}

		// After an object's or a behaviour's state changed: OnDisable for what stopped, Awake for
		// what is now on an active object, OnEnable for what became live.
		internal static void Changed(List<Behaviour> before, GameObject root)
		{
			if (building || root.transform.root.gameObject.prefab) return;
			foreach (Behaviour b in before.Where(b => !IsLive(b))) Call(b, "OnDisable");
			foreach (Behaviour b in Below(root).Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>()).ToArray())
			{
				if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
				if (IsLive(b) && !before.Contains(b)) Call(b, "OnEnable");
			}
		}

		// Calls a script's method by name, private and inherited ones included; an exception is
		// printed and play goes on.
		internal static bool Call(Behaviour b, string method)
		{
			MethodInfo m = null;
			for (Type t = b.GetType(); m == null && t != null; t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m == null) return false;
			try { m.Invoke(b, null); }
			catch (TargetInvocationException e) { Report(b.GetType().Name + "." + method, e.InnerException); }
			return true;
		}

		static void Report(string where, Exception e) { Log("Exception in " + where + ": " + e.GetType().Name + ": " + e.Message); }

		internal static void Schedule(MonoBehaviour b, string method, float time, float repeat)
		{
			timers.Add(new Timer { target = b, method = method, due = clock + time, repeat = repeat });
		}

		internal static void Cancel(MonoBehaviour b, string method)
		{
			timers.RemoveAll(t => t.target == (object)b && t.method == method);
		}

		internal static void Destroy(Object obj, float t)
		{
			if (!Object.Alive(obj)) return;
			if (t > 0f) { timers.Add(new Timer { victim = obj, due = clock + t }); return; }
			if (obj is Component c) { c.go.components.Remove(c); Kill(c); return; }
			GameObject go = (GameObject)obj;
			go.transform.Link(null);
			foreach (GameObject g in Below(go).ToArray()) Kill(g);
		}

		static void Kill(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject go)
				foreach (Component c in go.components) c.destroyed = true;
			timers.RemoveAll(t => t.method != null && !Object.Alive(t.target));
		}

		// Instantiate's copy: the objects and components below original, fields copied, with the
		// references into the copied hierarchy pointed at the copies.
		internal static GameObject Copy(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, map, "(Clone)");
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(c, Remap(f.GetValue(c), map));
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.ContainsKey(o) ? map[o] : o;
			if (!(value is Object[] array)) return value;
			Array copy = (Array)array.Clone();
			for (int i = 0; i < array.Length; i++)
				if (array[i] is Object element && map.ContainsKey(element)) copy.SetValue(map[element], i);
			return copy;
		}

		static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map, string suffix)
		{
			GameObject copy = new GameObject(original.name + suffix);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.transform.CopyLocal(original.transform);
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components.Where(c => !(c is Transform)))
			{
				Component cc = (Component)c.Clone();
				cc.go = copy;
				if (cc is Behaviour b) { b.awoken = false; b.started = false; }
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in original.transform)
				CopyTree(child.gameObject, map, "").transform.Link(copy.transform);
			return copy;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loadedLevel; } }
		public static string loadedLevelName { get { return Engine.scenes[Engine.loadedLevel].name; } }

		// The scene is replaced at the end of the frame.
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		// The device's browser: the address is printed, no network.
		public static void OpenURL(string url) { Engine.Log("[browser] " + url); }

		public static void Quit() { Engine.Log("[quit]"); Engine.quit = true; }
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1f;
	}

	// Saved for the run.
	public static class PlayerPrefs
	{
		internal static SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return saved.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { saved[key] = value; }
		public static string GetString(string key, string defaultValue) { object v; return saved.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetString(string key, string value) { saved[key] = value; }
		public static void DeleteAll() { saved.Clear(); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		// The upper bound is excluded; an empty range gives min.
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
	}
}
