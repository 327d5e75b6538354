// Stand-in for Unity's art, renderers, animators, sound and particles: they keep their state only.
// Nothing is drawn, animated or heard.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Setters just record values by name in dictionaries.
	/// </summary>
	public class Sprite : Object {
	}

	public class Texture2D : Object {
	}

	public class Material {
		public Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) {
			floats[name] = value;
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class Animator : Component {
		public float speed = 1;
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}
	}

	public class AudioSource : Component {
		public bool mute, isPlaying;
		public float pitch = 1;

		public void Play() {
			// Unlike Unity, isPlaying never turns false when playback ends.
			isPlaying = true;
		}
	}

	public class ParticleEmitter : Component {
		public bool emit = true;
	}

	public class GUIText : Component {
		public string text = "";
	}
}
