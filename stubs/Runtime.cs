// Stand-in for UnityEngine's static services: Time, Screen, Application (scene loads at the end of
// the frame), PlayerPrefs (in memory), Resources (reads the Resources/ folder), Debug, Handheld and
// Gizmos (recorded or ignored), and the Android bridge (AndroidJavaClass / AndroidJavaObject, which
// record and print each call: the Android activity isn't here).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
		internal static int frameCount;
		internal static void Advance(float dt)
		{
			deltaTime = dt * timeScale;
			time += deltaTime;
			frameCount++;
		}
		internal static void Reset() { deltaTime = time = 0; timeScale = 1; frameCount = 0; }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		internal static int loadedLevel;
		public static bool isEditor { get { return false; } }
		/// <summary>Scenes, as the build lists them; a load by index uses this order.</summary>
		internal static readonly string[] levels = {
			"Menu 1", "Main Menu", "Selection menu", "BusSelection", "LEVELSELECTION", "Loading",
			"LEVEL1", "LEVEL2", "LEVEL3", "LEVEL4", "LEVEL5", "LEVEL6", "LEVEL7", "LEVEL8", "LEVEL9", "LEVEL10",
			"LEVEL11", "LEVEL12", "LEVEL13", "LEVEL14", "LEVEL15", "LEVEL16",
			"levelcomplete", "levelfail", "gamewin", "settingsnew", "Store" };
		internal static int LevelIndex(string name) { return Array.FindIndex(levels, l => string.Equals(l, name, StringComparison.OrdinalIgnoreCase)); }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		/// <summary>Every scene is in the build here.</summary>
		public static float GetStreamProgressForLevel(string levelName) { return 1; }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		static T Get<T>(string key, T def) { object v; return prefs.TryGetValue(key, out v) && v is T ? (T)v : def; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		internal static void DeleteAll() { prefs.Clear(); }
	}

	/// <summary>
	/// Loads Resources/NAME.png as a Texture2D, NAME.wav as an AudioClip and NAME.prefab as a prefab
	/// template, kept out of the scene. A .prefab is a text file: one component type name a line,
	/// or "position x y z", "scale x y z", "tag T". A missing name gives null, as in Unity.
	/// </summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		internal static string Folder()
		{
			if (Host.resourcesPath != null) return Host.resourcesPath;
			for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
				if (Directory.Exists(Path.Combine(d.FullName, "Resources")) && Directory.Exists(Path.Combine(d.FullName, "stubs")))
					return Host.resourcesPath = Path.Combine(d.FullName, "Resources");
			throw new DirectoryNotFoundException("Resources/ not found above " + AppContext.BaseDirectory);
		}
		public static Object Load(string path)
		{
			Object o;
			if (cache.TryGetValue(path, out o)) return o;
			string file = Path.Combine(Folder(), path);
			if (File.Exists(file + ".png")) o = new Texture2D(1, 1) { name = Path.GetFileName(path) };
			else if (File.Exists(file + ".wav")) o = new AudioClip { name = Path.GetFileName(path) };
			else if (File.Exists(file + ".prefab")) o = Prefab(Path.GetFileName(path), File.ReadAllLines(file + ".prefab"));
			return cache[path] = o;
		}
		static GameObject Prefab(string name, string[] lines)
		{
			GameObject go = new GameObject(name, true);
			foreach (string line in lines)
			{
				string[] w = line.Trim().Split(' ');
				if (w[0] == "" || w[0].StartsWith("#")) continue;
				if (w[0] == "position") go.transform.localPosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3]));
				else if (w[0] == "scale") go.transform.localScale = new Vector3(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3]));
				else if (w[0] == "tag") go.tag = w[1];
				else go.AddComponent(TypeNamed(w[0]));
			}
			return go;
		}
		static Type TypeNamed(string name)
		{
			foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
				if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
			}
			throw new TypeLoadException("No component type " + name);
		}
		internal static void Reset() { cache.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Print(message == null ? "Null" : message.ToString()); }
		internal static void LogError(object message) { Host.Print("Error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Handheld
	{
		public static void Vibrate() { Host.vibrations++; }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	/// <summary>A Java object on the Android side: each call is recorded in Host.androidCalls and printed.</summary>
	public class AndroidJavaObject
	{
		internal string className;
		internal AndroidJavaObject(string className) { this.className = className; }
		public void Call(string methodName, params object[] args) { Record(methodName, args); }
		public T GetStatic<T>(string fieldName)
		{
			if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T))) return (T)(object)new AndroidJavaObject(className + "." + fieldName);
			return default(T);
		}
		void Record(string methodName, object[] args)
		{
			string call = methodName + "(" + string.Join(",", Array.ConvertAll(args ?? new object[0], a => Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture))) + ")";
			Host.androidCalls.Add(call);
			Host.Print("Android " + className + ": " + call);
		}
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
