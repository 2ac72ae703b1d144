// Stand-in for the Unity 4 engine, not the engine: scenes, frames, coroutines, time, input and
// the small static services that src/ calls. Engine is the host's side, driven by example/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		// Scene builders by name; each creates a scene's objects with their inspector values.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		// What OnGUI drew in the last frame, and this frame's GUI click point (top-left origin).
		public static readonly List<string> drawn = new List<string>();
		public static Vector2? click;
		public static bool quit;
		// The level that LoadLevel recorded; it loads at the start of the next frame.
		public static string level;
		static double now;
		static int frame;
		static bool loading;
		internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public int frame; public double at; }
		static readonly List<Routine> routines = new List<Routine>();

		internal static void Say (string line) { if (!loading) Console.WriteLine(line); }

		public static void Reset () {
			Clear();
			PlayerPrefs.values.Clear();
			Time.scale = 1;
			AudioListener.level = 1;
			Application.platform = RuntimePlatform.WindowsPlayer;
			level = null;
			quit = false;
		}

		static void Clear () {
			foreach (GameObject g in objects.ToArray()) Object.Destroy(g);
			routines.Clear();
		}

		// One frame of 0.02 s: a pending level, Starts, FixedUpdate, Update, coroutines, OnGUI.
		public static void Frame () {
			if (level != null) Load();
			frame++;
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Live())
				if (!b.started) { b.started = true; Call(b, "Start", null); }
			if (Time.timeScale > 0) Each("FixedUpdate");
			Each("Update");
			foreach (Routine r in routines.ToArray())
				if (r.owner && r.frame < frame && now >= r.at - 1e-6) Step(r);
			drawn.Clear();
			GUI.groups.Clear();
			Each("OnGUI");
			Input.touches = new Touch[0];
			Input.mouse = Vector2.zero;
			Input.keyUp = KeyCode.None;
			click = null;
		}

		static void Load () {
			Clear();
			loading = true;
			Application.loadedLevelName = level;
			scenes[level]();
			level = null;
			loading = false;
			Say("level loaded: " + Application.loadedLevelName);
			foreach (MonoBehaviour b in Live()) Call(b, "Awake", null);
		}

		static IEnumerable<MonoBehaviour> Live () {
			foreach (GameObject g in objects.ToArray())
				foreach (Component c in g.components.ToArray()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b && b.enabled && g.active) yield return b;
				}
		}

		static void Each (string method) {
			foreach (MonoBehaviour b in Live()) if (b.started) Call(b, method, null);
		}

		// Calls a public method by name; one that returns IEnumerator starts as a coroutine.
		internal static bool Call (MonoBehaviour b, string method, object value) {
			MethodInfo m = b.GetType().GetMethod(method);
			if (m == null) return false;
			Guard(() => {
				IEnumerator steps = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value }) as IEnumerator;
				if (steps != null) b.StartCoroutine(steps);
			});
			return true;
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds that much scaled time.
		internal static void Step (Routine r) {
			routines.Remove(r);
			Guard(() => {
				if (!r.steps.MoveNext()) return;
				WaitForSeconds wait = r.steps.Current as WaitForSeconds;
				r.at = now + (wait == null ? 0 : wait.seconds);
				r.frame = frame;
				routines.Add(r);
			});
		}

		// As in Unity, a script's exception is logged and the frame goes on.
		static void Guard (Action action) {
			try { action(); }
			catch (Exception e) {
				Exception inner = e.InnerException ?? e;
				Console.WriteLine(inner.GetType().Name + ": " + inner.Message);
			}
		}
	}

	public static class Application {
		public static RuntimePlatform platform;
		public static string loadedLevelName;
		// The level loads at the start of the next frame.
		public static void LoadLevel (string name) {
			if (Engine.scenes.ContainsKey(name)) Engine.level = name;
			else Debug.Log("Level '" + name + "' couldn't be loaded");
		}
		public static void OpenURL (string url) { Engine.Say("open url " + url); }
		public static void Quit () { Engine.quit = true; Engine.Say("quit"); }
	}

	public enum RuntimePlatform { WindowsPlayer, Android, IPhonePlayer }

	public static class Time {
		internal static float scale = 1;
		public static float timeScale { get { return scale; } set { scale = value; Engine.Say("time scale " + value); } }
		public static float deltaTime { get { return 0.02f * scale; } }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Screen {
		public static int width = 800, height = 480;
	}

	// Each value holds for the current frame only; the host sets them before Engine.Frame.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector2 mouse;
		public static KeyCode keyUp;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches[index]; }
		public static float GetAxis (string axis) { return axis == "Mouse X" ? mouse.x : axis == "Mouse Y" ? mouse.y : 0; }
		public static bool GetKeyUp (KeyCode key) { return key == keyUp; }
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	public enum TouchPhase { Began, Moved, Ended }
	public enum KeyCode { None, Escape }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt (string key) { int value; values.TryGetValue(key, out value); return value; }
		public static void SetInt (string key, int value) { values[key] = value; }
	}

	public static class Debug {
		public static void Log (object message) { Engine.Say(message.ToString()); }
	}

	public class AddComponentMenu : Attribute { public AddComponentMenu (string menuName) {} }
	public class RequireComponent : Attribute { public RequireComponent (Type type) {} }
}
