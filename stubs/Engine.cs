/*
 * Stand-in for the Unity engine, not the engine: the static services that the scripts in src/ call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Application {
		public static int loadedLevel { get { return Host.levels.IndexOf(Host.Level); } }
		public static void LoadLevel(string name) { Host.Request(name, null); }
		public static void LoadLevel(int index) { Host.Request(Host.levels[index], null); }
		public static AsyncOperation LoadLevelAsync(string levelName) {
			AsyncOperation operation = new AsyncOperation();
			Host.Request(levelName, operation);
			return operation;
		}
	}

	public class AsyncOperation {
		public bool isDone { get; internal set; }
	}

	// Kept in a plain text file, a line for each key: key, type, value.
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		internal static void Load(string path) {
			file = path;
			values.Clear();
			if (!File.Exists(path))
				return;
			foreach (string[] line in File.ReadAllLines(path).Select(l => l.Split('\t')))
				values[line[0]] = line[1] == "Int32" ? int.Parse(line[2]) : line[1] == "Single" ? float.Parse(line[2], CultureInfo.InvariantCulture) : line[2];
		}
		/// <summary>
		/// Every set rewrites the whole file at once, whereas Unity's PlayerPrefs reach disk on
		/// PlayerPrefs.Save or when the application quits.
		/// </summary>
		static void Set(string key, object value) {
			values[key] = value;
			File.WriteAllLines(file, values.Select(v => v.Key + "\t" + v.Value.GetType().Name + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
	}

	public enum ScreenOrientation { Portrait = 1, LandscapeRight = 4 }

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int sleepTimeout;
		public static ScreenOrientation orientation = ScreenOrientation.Portrait;
	}

	public static class Time {
		/// <summary>
		/// Always the fixed step of 0.02 simulated seconds in this stub; in Unity it is the
		/// measured length of the last frame.
		/// </summary>
		public static float deltaTime { get { return Host.Step; } }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
