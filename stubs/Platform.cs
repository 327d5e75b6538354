// Stand-in for Unity's Time, Screen, Input, Application, PlayerPrefs and immediate-mode GUI. The host
// sets the screen and the input for each frame; GUI.Label records what was drawn instead of drawing.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Screen {
		public static int width = 640, height = 960;
	}

	public enum KeyCode { Escape, Y }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch {
		public Vector3 position;
		public TouchPhase phase;
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseUp;
		public static Touch[] touches = new Touch[0];
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetMouseButtonDown(int button) {
			// Only button 0 can report a press in this stub, while Unity also reports buttons 1
			// and 2.
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && mouseUp;
		}

		public static bool GetKey(KeyCode key) {
			return keys.Contains(key);
		}
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Engine.pending = name;
		}

		public static void OpenURL(string url) {
			// This stub prints the address instead of opening it, as Unity does.
			Console.WriteLine("open " + url);
		}

		public static void Quit() {
			// This stub only sets Engine.quit for the host to read, while Unity closes the player.
			Engine.quit = true;
		}

		public static void DontDestroyOnLoad(Object o) {
			Object.DontDestroyOnLoad(o);
		}
	}

	// Kept in memory and written as key=value lines whenever a value changes; the file is
	// $PLAYERPREFS, else playerprefs.txt in the working folder.
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int>();
		static string path;

		public static void Load() {
			path = Environment.GetEnvironmentVariable("PLAYERPREFS");
			if (string.IsNullOrEmpty(path))
				path = "playerprefs.txt";
			values.Clear();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path)) {
					int i = line.LastIndexOf('=');
					if (i > 0)
						values[line.Substring(0, i)] = int.Parse(line.Substring(i + 1));
				}
		}

		public static int GetInt(string key) {
			int value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			int old;
			if (values.TryGetValue(key, out old) && old == value)
				return;
			values[key] = value;
			Save();
		}

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static void DeleteAll() {
			values.Clear();
			Save();
		}

		static void Save() {
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(path, lines);
		}
	}

	public class GUIStyleState {
		public Texture2D background;
	}

	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI {
		public static List<string> drawn = new List<string>();

		public static void Label(Rect position, Texture2D image) {
			Draw(position, image == null ? "" : image.name);
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Draw(position, text == "" && style.normal.background != null ? style.normal.background.name : text);
		}

		static void Draw(Rect r, string what) {
			drawn.Add(r.x.ToString("0.#") + "," + r.y.ToString("0.#") + " " + r.width.ToString("0.#") + "x" + r.height.ToString("0.#") + " " + what);
		}
	}
}
