// Stand-in for the Unity engine, not Unity itself: input, time, screen, saved settings, the
// application and scene loading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	// A tap presses the pointer for one frame; a key is held for one frame.
	public static class Input {
		internal static bool pressed;
		internal static Vector3 point;
		internal static KeyCode held;
		public static Vector3 mousePosition { get { return point; } }
		public static bool GetMouseButton (int button) { return pressed; }
		public static bool GetMouseButtonDown (int button) { return pressed; }
		public static int touchCount { get { return pressed ? 1 : 0; } }
		public static Touch GetTouch (int index) { return new Touch { phase = TouchPhase.Began, position = point }; }
		public static bool GetKey (KeyCode key) { return held == key; }
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase { Began }

	public enum KeyCode { None, Escape }

	// A frame is 0.02 s of game time at timeScale 1.
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get { return 0.02f * timeScale; } }
		public static float time { get { return (float)Engine.time; } }
	}

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	// Kept as key=value lines in one file, written at every SetInt.
	public static class PlayerPrefs {
		static string file = Path.Combine (Environment.GetEnvironmentVariable ("HOME") ?? ".", ".config", "unity3d", "prefs");
		static Dictionary<string, int> values;

		public static string path { get { return file; } set { file = value; values = null; } }

		static Dictionary<string, int> saved {
			get {
				if (values == null)
					values = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('=')).Where (p => p.Length == 2)
						.ToDictionary (p => p[0], p => int.Parse (p[1])) : new Dictionary<string, int> ();
				return values;
			}
		}

		public static bool HasKey (string key) { return saved.ContainsKey (key); }

		public static int GetInt (string key) { return saved.TryGetValue (key, out int value) ? value : 0; }

		public static void SetInt (string key, int value) {
			saved[key] = value;
			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (file)));
			File.WriteAllLines (file, saved.Select (p => p.Key + "=" + p.Value));
		}
	}

	public static class Application {
		public static void OpenURL (string url) { Player.Print ("url " + url); }

		public static void Quit () {
			Player.Print ("quit");
			Player.quit = true;
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		// Scene name to the code that builds it; the project's start fills it.
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();

		public static Scene GetActiveScene () { return new Scene { name = Engine.activeScene }; }

		// Takes effect at the end of the frame.
		public static void LoadScene (string sceneName) { Engine.pendingScene = sceneName; }
	}
}

namespace UnityEngine.Advertisements {

	// Stand-in for the ad service: showing an ad prints "ad".
	public static class Advertisement {
		public static void Show () { Player.Print ("ad"); }
	}
}

namespace UnityEngine.UI {

	public class Image : Behaviour {
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = Math.Clamp (value, 0, 1); } }
	}

	public class Text : Behaviour {
		public string text = "";
	}

	// A tap on its live object invokes onClick, as a click does.
	public class Button : Behaviour {
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent {
			List<Action> calls = new List<Action> ();
			public void AddListener (Action call) { calls.Add (call); }
			internal void Invoke () { foreach (Action call in calls.ToArray ()) call (); }
		}
	}
}
