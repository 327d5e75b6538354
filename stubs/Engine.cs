// Stand-in for Unity's object model and player loop: objects and components, active state, messages
// found by name, coroutines on scaled time, Instantiate, Destroy, DontDestroyOnLoad and LoadLevel
// through the scenes that the host builds in code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Only null gives false here; in Unity a destroyed object also tests false.
		/// </summary>
		public static implicit operator bool(Object o) {
			return o != null;
		}

		public static void Destroy(Object o) {
			// Only a GameObject can be passed here; Unity also takes a component and removes just
			// that component.
			Engine.destroyed.Add((GameObject)o);
		}

		public static void DontDestroyOnLoad(Object o) {
			Engine.kept.Add(o as GameObject ?? ((Component)o).gameObject);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Engine.Copy((GameObject)original, position, rotation);
		}

		public static Object[] FindObjectsOfType(Type type) {
			List<Component> found = new List<Component>();
			foreach (GameObject o in Engine.objects)
				if (o.activeInHierarchy)
					found.AddRange(o.components.FindAll(c => type.IsInstanceOfType(c)));
			Object[] all = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo((Component[])all);
			return all;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool active = true;
		public bool gone;
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return active && !gone && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) {
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public Renderer renderer { get { return GetComponent(typeof(Renderer)) as Renderer; } }
		public Collider collider { get { return GetComponent(typeof(Collider)) as Collider; } }

		public void SendMessage(string methodName) {
			bool found = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && Engine.Method(c.GetType(), methodName) != null) {
					found = true;
					Engine.Send(c, methodName);
				}
			if (!found)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public bool enabled = true;
		internal bool awoken, started;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public bool active { set { gameObject.active = value; } }
		public AudioSource audio { get { return GetComponent(typeof(AudioSource)) as AudioSource; } }
		public Collider collider { get { return gameObject.collider; } }
		public GUIText guiText { get { return GetComponent(typeof(GUIText)) as GUIText; } }

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		internal Component Copy(GameObject owner) {
			// Fields are copied as they are, so a reference to another object in the copied
			// hierarchy still points at the original; Unity's Instantiate redirects such
			// references to the copies.
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}
	}

	// A child's position is its parent's plus its own offset; scale and rotation are its own.
	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Translate(float x, float y, float z) {
			position = position + rotation * new Vector3(x, y, z);
		}

		public void Rotate(float x, float y, float z) {
			rotation = rotation * Quaternion.Euler(x, y, z);
		}
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) {
			Engine.Run(this, routine);
		}

		public void StartCoroutine_Auto(IEnumerator routine) {
			Engine.Run(this, routine);
		}

		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	// The player loop. The host registers a builder for each scene and plays frames.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static HashSet<GameObject> kept = new HashSet<GameObject>();
		public static HashSet<GameObject> destroyed = new HashSet<GameObject>();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string scene, pending;
		public static bool quit;
		static double time;
		static int frame;
		static List<Routine> routines = new List<Routine>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
			public int frame;
		}

		public static void Reset() {
			objects.Clear();
			kept.Clear();
			destroyed.Clear();
			routines.Clear();
			Physics.ignored.Clear();
			Physics.touching.Clear();
			GUI.drawn.Clear();
			scene = pending = null;
			quit = false;
			time = 0;
			Time.timeScale = 1;
		}

		public static void Frame() {
			frame++;
			// deltaTime is always one sixtieth of a second times timeScale, while in Unity it
			// follows the real frame time.
			Time.deltaTime = Time.timeScale / 60f;
			time += Time.deltaTime;
			List<Component> all = new List<Component>();
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy)
					all.AddRange(o.components);
			foreach (Component c in all)
				if (!c.awoken) {
					c.awoken = true;
					Send(c, "Awake");
				}
			foreach (Component c in all)
				if (c.enabled && !c.started && c.gameObject.activeInHierarchy) {
					c.started = true;
					Send(c, "Start");
				}
			Each(all, "Update");
			Resume();
			Each(all, "LateUpdate");
			// Trigger and collision messages come after Update and LateUpdate here; in Unity the
			// physics step and its messages run before Update.
			Physics.Step();
			GUI.drawn.Clear();
			// OnGUI is called once a frame here; Unity calls it once for each GUI event, at least
			// for layout and repaint.
			Each(all, "OnGUI");
			foreach (GameObject o in destroyed) {
				o.gone = true;
				objects.Remove(o);
			}
			destroyed.Clear();
			if (pending != null)
				Load(pending);
		}

		static void Each(List<Component> all, string message) {
			foreach (Component c in all)
				if (c.enabled && c.started && c.gameObject.activeInHierarchy)
					Send(c, message);
		}

		public static void Load(string name) {
			scene = name;
			pending = null;
			foreach (GameObject o in objects.ToArray())
				if (!kept.Contains(Root(o))) {
					o.gone = true;
					objects.Remove(o);
				}
			Action build;
			if (scenes.TryGetValue(scene, out build))
				build();
			else
				Console.WriteLine("no scene named " + scene);
		}

		static GameObject Root(GameObject o) {
			return o.transform.parent == null ? o : Root(o.transform.parent.gameObject);
		}

		// Copies an object, its components and its children, as Unity's Instantiate does.
		internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation) {
			List<Component> added = new List<Component>();
			GameObject o = Copy(original, null, added);
			o.name = original.name + "(Clone)";
			o.transform.position = position;
			o.transform.rotation = rotation;
			foreach (Component c in added)
				if (c.gameObject.activeInHierarchy) {
					c.awoken = true;
					Send(c, "Awake");
				}
			return o;
		}

		static GameObject Copy(GameObject original, Transform parent, List<Component> added) {
			GameObject o = new GameObject(original.name);
			o.tag = original.tag;
			o.active = original.active;
			o.components.Clear();
			foreach (Component c in original.components)
				o.components.Add(c.Copy(o));
			o.transform = (Transform)o.GetComponent(typeof(Transform));
			o.transform.parent = parent;
			added.AddRange(o.components);
			foreach (GameObject child in objects.ToArray())
				if (child.transform.parent == original.transform)
					Copy(child, o.transform, added);
			return o;
		}

		internal static MethodInfo Method(Type type, string name) {
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m;
		}

		// An exception thrown by a script is printed and the frame goes on, as Unity logs it.
		public static void Send(Component c, string message, object argument = null) {
			MethodInfo m = c is MonoBehaviour ? Method(c.GetType(), message) : null;
			if (m == null)
				return;
			try {
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { argument });
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(c.GetType().Name + "." + message + ": " + e.InnerException);
			}
		}

		public static void Run(MonoBehaviour owner, IEnumerator body) {
			Routine r = new Routine { owner = owner, body = body };
			if (Step(r))
				routines.Add(r);
		}

		// Runs a coroutine up to its next yield: null waits a frame, WaitForSeconds scaled seconds.
		static bool Step(Routine r) {
			try {
				if (!r.body.MoveNext())
					return false;
			} catch (Exception e) {
				Console.Error.WriteLine(r.owner.GetType().Name + ": " + e);
				return false;
			}
			// Only WaitForSeconds waits for time; any other yielded value, a nested coroutine
			// included, waits a single frame, where Unity waits for a nested coroutine to finish.
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.at = time + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
			return true;
		}

		static void Resume() {
			foreach (Routine r in routines.ToArray()) {
				if (!r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (r.frame < frame && time >= r.at - 1e-6 && !Step(r))
					routines.Remove(r);
			}
		}
	}
}
