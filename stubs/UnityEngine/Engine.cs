// Stand-in for the Unity player loop, for the host (example/) and the tests: scenes are built by
// builders registered under their names, frames run at 30 a second, and the scripts' Awake,
// OnEnable, Start, Update, OnDisable, Invoke and coroutines are called by name as Unity calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public static class Engine {
		public const float FrameTime = 1f / 30f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static bool quitted;
		internal static string[] keys = new string[0];
		internal static string levelToLoad;
		internal static bool quitting;
		static bool building;
		static double now;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Timer> timers = new List<Timer>();

		class Timer {
			public MonoBehaviour script;
			public double due;
			public string method;
			public IEnumerator routine;
		}

		public static void RegisterScene (string name, Action builder) { scenes[name] = builder; }

		// A new start of the app: nothing is kept but the stored PlayerPrefs.
		public static void Launch (string firstScene) {
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent is null) Destroy(go);
			}
			timers.Clear();
			Time.timeScale = 1;
			Time.realtimeSinceStartup = 0;
			now = 0;
			quitted = quitting = false;
			levelToLoad = null;
			LoadScene(firstScene);
		}

		// Scripts of the new scene get Awake and OnEnable once the whole scene is built.
		public static void LoadScene (string name) {
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent is null && !go.keep) Destroy(go);
			}
			building = true;
			try { scenes[name](); } finally { building = false; }
			foreach (GameObject go in objects.ToArray()) {
				if (go.active) Enable(go);
			}
		}

		// One frame with the given keys held; loading a level and quitting happen at its end.
		public static void Frame (params string[] held) {
			keys = held;
			Time.deltaTime = FrameTime * Time.timeScale;
			now += Time.deltaTime;
			Time.realtimeSinceStartup += FrameTime;
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour s in scripts) {
				if (s && s.gameObject.active && !s.started) {
					s.started = true;
					Call(s, "Start");
				}
			}
			foreach (MonoBehaviour s in scripts) {
				if (s && s.gameObject.active && s.started) Call(s, "Update");
			}
			foreach (Timer t in timers.ToArray()) {
				if (t.due > now + 1e-6 || !timers.Remove(t)) continue;
				if (t.routine == null) Call(t.script, t.method); else Step(t.script, t.routine);
			}
			keys = new string[0];
			if (levelToLoad != null) {
				string level = levelToLoad;
				levelToLoad = null;
				LoadScene(level);
			}
			if (quitting) {
				quitting = false;
				SendToAll("OnApplicationQuit");
				PlayerPrefs.Save();
				quitted = true;
			}
		}

		public static void Wait (float seconds) {
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames && !quitted; i++) Frame();
		}

		// Calls the method on every script of every active object, as OnApplicationPause reaches them.
		public static void SendToAll (string method, params object[] args) {
			foreach (MonoBehaviour s in Scripts()) {
				if (s) Call(s, method, args);
			}
		}

		static List<MonoBehaviour> Scripts () {
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects) {
				if (!go.active) continue;
				foreach (Component c in go.components) {
					if (c is MonoBehaviour s) scripts.Add(s);
				}
			}
			return scripts;
		}

		internal static MethodInfo Method (MonoBehaviour s, string name) {
			return s.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		internal static object Call (MonoBehaviour s, string name, params object[] args) {
			MethodInfo method = Method(s, name);
			if (method == null) return null;
			try {
				return method.Invoke(s, method.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static void Schedule (MonoBehaviour s, string method, float seconds) {
			timers.Add(new Timer { script = s, method = method, due = now + seconds });
		}

		// Runs a coroutine to its next yield; a WaitForSeconds resumes it on scaled time, anything else next frame.
		internal static void Step (MonoBehaviour s, IEnumerator routine) {
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			timers.Add(new Timer { script = s, routine = routine, due = now + (wait == null ? 0 : wait.seconds) });
		}

		internal static void Enable (GameObject go) {
			if (building) return;
			foreach (Component c in go.components.ToArray()) {
				if (!(c is MonoBehaviour s) || s.enabledNow || !go.active) continue;
				if (!s.awoken) {
					s.awoken = true;
					Call(s, "Awake");
				}
				s.enabledNow = true;
				Call(s, "OnEnable");
			}
		}

		// A deactivated object's coroutines stop.
		internal static void Disable (GameObject go) {
			timers.RemoveAll(t => t.routine != null && ReferenceEquals(t.script.gameObject, go));
			foreach (Component c in go.components.ToArray()) {
				if (c is MonoBehaviour s && s.enabledNow) {
					s.enabledNow = false;
					Call(s, "OnDisable");
				}
			}
		}

		internal static void Destroy (GameObject go) {
			go.transform.parent = null;
			foreach (GameObject part in go.Tree()) {
				part.destroyed = true;
				objects.Remove(part);
				timers.RemoveAll(t => ReferenceEquals(t.script.gameObject, part));
			}
		}
	}
}
