// Starts the host as a new process of the start would, with a prefs file of the test's own, and
// plays commands through the same path as the start.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play {
	static string prefs;

	public static void Start(string saved = "", int width = 640, int height = 960) {
		prefs = Path.GetTempFileName();
		File.WriteAllText(prefs, saved.Replace(' ', '\n'));
		Restart(width, height);
	}

	// The scripts' static fields as a new process has them, then the start.
	public static void Restart(int width = 640, int height = 960) {
		foreach (Type t in typeof(Player).Assembly.GetTypes())
			if (t.IsSubclassOf(typeof(MonoBehaviour)))
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefs);
		Program.Start(width, height);
	}

	public static string Run(params string[] lines) {
		string output = "";
		foreach (string line in lines)
			output += Program.Run(line);
		return output;
	}

	public static string Show() {
		return Program.Run("show");
	}

	public static int Saved(string key) {
		foreach (string line in File.ReadAllLines(prefs))
			if (line.StartsWith(key + "="))
				return int.Parse(line.Substring(key.Length + 1));
		return -1;
	}

	public static T Get<T>(string name) where T : Component {
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}

	public static Transform At(string name) {
		return GameObject.Find(name).transform;
	}

	// The tutorial seen, rocket 0's level (or the chosen one) from the menu, and the tap to start.
	public static void Fly(string saved = "", int width = 640, int height = 960) {
		Start("tut=1 " + saved, width, height);
		Run("press roketsec", "wait 1", "click tts", "wait 1");
	}

	// Puts the ship just below a trigger or a box so that it flies into it in the next frame.
	public static void Below(string name) {
		Transform ship = At("Player"), target = At(name);
		float gap = Get<Collider>(name).size.y * target.localScale.y / 2 + 1.1f;
		ship.position = new Vector3(target.position.x, target.position.y - gap, ship.position.z);
	}
}
