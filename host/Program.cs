// The start: plays the Unity player's part. It loads the scene Menu, then plays frames on the
// commands read one a line from standard input (README lists them), until quit, the end of the
// input or Application.Quit.
using System;
using System.Text;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		// Screen size comes from the first two arguments, 640 by 960 when absent. Each reply from
		// Run ends in a newline or is empty.
		Start(args.Length > 0 ? int.Parse(args[0]) : 640, args.Length > 1 ? int.Parse(args[1]) : 960);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Console.Write(Run(line));
	}

	/// <summary>
	/// Load only builds objects; the one frame played after it sends Awake and Start to the menu's
	/// scripts. Screen is set first because the camera's pixel maths read it.
	/// </summary>
	public static void Start(int width, int height) {
		Engine.Reset();
		Screen.width = width;
		Screen.height = height;
		PlayerPrefs.Load();
		Scenes.Register();
		Engine.Load("Menu");
		Play(1);
	}

	public static string Run(string line) {
		string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return "";
		// A missing word, a non-number or an unknown key name lands here as a cannot read reply.
		try {
			switch (w[0]) {
			case "wait": Play(Count(w, 1)); return "";
			case "click": return Click(w[1]);
			case "touch": return TouchOn(w[1], Count(w, 2));
			case "key": return Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1]), Count(w, 2));
			case "press": return Press(w[1]);
			case "show": return Show();
			case "quit": Engine.quit = true; return "";
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
			return "cannot read: " + line + "\n";
		}
		return "unknown command: " + line + "\n";
	}

	static int Count(string[] w, int i) {
		// No count means one frame; zero or a negative count plays none.
		return w.Length > i ? int.Parse(w[i]) : 1;
	}

	static void Play(int frames) {
		for (int i = 0; i < frames && !Engine.quit; i++)
			Engine.Frame();
	}

	/// <summary>
	/// Example at 640×960: 30 pixels make a unit, so slowcol, 8 left of and 13 below the camera,
	/// lands at x 320 - 240 = 80, y 480 - 390 = 90. BuildMenu makes no camera, so in the menu this
	/// fails.
	/// </summary>
	static bool Point(string name, out Vector3 point) {
		GameObject o = GameObject.Find(name);
		point = new Vector3();
		if (o == null || Camera.main == null)
			return false;
		point = Camera.main.WorldToScreenPoint(o.transform.position);
		return true;
	}

	static string Click(string name) {
		Vector3 point;
		if (!Point(name, out point))
			return "no live object " + name + "\n";
		// The button is down for one frame and up for the next; mousePosition stays at the point
		// afterwards.
		Input.mousePosition = point;
		Input.mouseDown = true;
		Play(1);
		Input.mouseDown = false;
		Input.mouseUp = true;
		Play(1);
		Input.mouseUp = false;
		return "";
	}

	static string TouchOn(string name, int frames) {
		Vector3 point;
		if (!Point(name, out point))
			return "no live object " + name + "\n";
		// Began, frames Moved and Ended take a frame each, so touch x 2 plays four frames; the
		// emptied array gets no frame.
		Finger(point, TouchPhase.Began);
		for (int i = 0; i < frames; i++)
			Finger(point, TouchPhase.Moved);
		Finger(point, TouchPhase.Ended);
		Input.touches = new Touch[0];
		return "";
	}

	static void Finger(Vector3 point, TouchPhase phase) {
		Input.touches = new[] { new Touch { position = point, phase = phase } };
		Play(1);
	}

	static string Key(KeyCode key, int frames) {
		Input.keys.Add(key);
		Play(frames);
		Input.keys.Remove(key);
		return "";
	}

	// As NGUI does on a click: the checkbox flips, then the button's message goes to the menu's
	// object in a frame where the mouse button is released.
	static string Press(string function) {
		if (Engine.scene != "Menu")
			return "no menu in " + Engine.scene + "\n";
		Menu m = (Menu)Scenes.menu.GetComponent(typeof(Menu));
		if (function == "Ses")
			m.soundcheck.isChecked = !m.soundcheck.isChecked;
		// mouseUp is already true while the handler runs and through the frame after it.
		Input.mouseUp = true;
		Scenes.menu.SendMessage(function);
		Play(1);
		Input.mouseUp = false;
		return "";
	}

	static string Show() {
		StringBuilder s = new StringBuilder();
		s.AppendLine("scene " + Engine.scene + " timeScale " + Time.timeScale);
		// GUI.drawn holds what OnGUI drew in the last frame played, as Frame clears it just before
		// OnGUI.
		foreach (string label in GUI.drawn)
			s.AppendLine("gui " + label);
		foreach (GameObject o in Engine.objects)
			if (o.activeInHierarchy)
				foreach (Component c in o.components) {
					if (c is GUIText t)
						s.AppendLine("text " + o.name + " " + t.text);
					if (c is UILabel l)
						s.AppendLine("label " + o.name + " " + l.text);
					if (c is UISprite w)
						s.AppendLine("widget " + o.name + " " + w.spriteName + " alpha " + w.color.a);
					if (c is SpriteRenderer r && r.enabled)
						s.AppendLine("sprite " + o.name + " " + (r.sprite == null ? "" : r.sprite.name) + " at " + o.transform.position + " scale " + o.transform.localScale);
				}
		return s.ToString();
	}
}
