// Stand-in for the Unity engine's value types and services (time, input, log, stored values,
// application, Android bridge), with the members the game's scripts call. The Android bridge and
// OpenURL only print what they get: there is no phone, browser or store here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString () {
			return "(" + string.Join(", ", new[] { x, y, z }.Select(f => f.ToString("0.##", CultureInfo.InvariantCulture))) + ")";
		}
	}

	public struct Quaternion {
		/// <summary>
		/// Unity's identity is the rotation (0, 0, 0, 1), while this struct has no fields at all.
		/// </summary>
		public static readonly Quaternion identity = new Quaternion();
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static int Range (int min, int max) { return random.Next(min, max); }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Input {
		public static bool GetKey (string name) { return Array.IndexOf(Engine.keys, name) >= 0; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Application {
		public static void LoadLevel (string name) { Engine.levelToLoad = name; }

		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }

		public static void Quit () { Engine.quitting = true; }
	}

	// Kept in PlayerPrefs.txt in the working directory, one key=value a line.
	public static class PlayerPrefs {
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string>();
					if (File.Exists(FileName)) {
						foreach (string line in File.ReadAllLines(FileName)) {
							int at = line.IndexOf('=');
							if (at > 0) values[line.Substring(0, at)] = line.Substring(at + 1);
						}
					}
				}
				return values;
			}
		}

		public static int GetInt (string key) {
			int value;
			int.TryParse(GetString(key), out value);
			return value;
		}

		public static void SetInt (string key, int value) { Values[key] = value.ToString(); }

		public static string GetString (string key) {
			string value;
			return Values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString (string key, string value) { Values[key] = value ?? ""; }

		public static void Save () { File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value)); }

		public static void DeleteAll () { Values.Clear(); }
	}

	public class AndroidJavaObject {
		protected readonly string className;

		public AndroidJavaObject (string className) { this.className = className; }

		/// <summary>
		/// Unity reads a static Java field. Here T is built by its own constructor from the class
		/// and field names, so this works only for a T that takes one string, such as
		/// AndroidJavaObject.
		/// </summary>
		public T GetStatic<T> (string fieldName) { return (T)Activator.CreateInstance(typeof(T), className + "." + fieldName); }

		public void CallStatic (string methodName, params object[] args) {
			Console.WriteLine("CallStatic " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base(className) { }
	}
}
