// Stand-in for the Unity engine (not this project's code): time, input, screen, application,
// saved preferences, quality settings and the Resources folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return Host.frameTime; } }
	}

	public static class Input
	{
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration { get; set; }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
		/// <summary>Set by the host: where the player holds an axis.</summary>
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		internal static void Reset() { axes.Clear(); acceleration = Vector3.zero; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720, sleepTimeout;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum SystemLanguage { Chinese, English, Unknown }

	public static class Application
	{
		/// <summary>Set by the host, as the device's network is.</summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		public static SystemLanguage systemLanguage
		{
			get
			{
				// The system's language as the locale variables name it; culture stays invariant, so numbers parse alike everywhere.
				string locale = Array.Find(new[] { "LC_ALL", "LC_MESSAGES", "LANG" }, v => !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(v)));
				return locale != null && Environment.GetEnvironmentVariable(locale).StartsWith("zh") ? SystemLanguage.Chinese : SystemLanguage.English;
			}
		}

		/// <summary>Loads the level at the end of this frame.</summary>
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static void Quit() { Host.quit = true; Console.WriteLine("[Unity] Application.Quit"); }
		public static void OpenURL(string url) { Console.WriteLine("[Unity] OpenURL " + url); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) { int v; return values.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
		public static void Save() { }
	}

	public static class QualitySettings
	{
		static int level;
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index) { level = index; }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static string root = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		/// <summary>A text file from Resources, a prefab the host registered, or a blank placeholder named after the path.</summary>
		public static Object Load(string path, Type type)
		{
			Object asset;
			if (cache.TryGetValue(path, out asset) && type.IsInstanceOfType(asset)) return asset;
			Func<GameObject> prefab;
			string file = Array.Find(new[] { ".xml", ".txt", ".json" }, e => File.Exists(Path.Combine(root, path + e)));
			if (Host.prefabs.TryGetValue(path, out prefab)) asset = Host.Prefab(prefab);
			else if (file != null) asset = new TextAsset { text = File.ReadAllText(Path.Combine(root, path + file)) };
			else if (type == typeof(Texture2D) || type == typeof(Texture)) asset = new Texture2D();
			else asset = Host.Prefab(() => new GameObject());
			asset.name = Path.GetFileName(path);
			cache[path] = asset;
			return asset;
		}
	}
}
