// Stand-in for the Unity engine, not the engine: the components the game's scripts use. Nothing is
// drawn or heard; sprites, animations and sounds are only kept or recorded.
using System.Collections.Generic;

namespace UnityEngine {

	public class Camera : Behaviour {
		public float orthographicSize = 5, aspect = 1;
	}

	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public List<AudioClip> played = new List<AudioClip>();

		public void Play () {
			played.Add(clip);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			played.Add(clip);
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class Animator : Behaviour {
		public float speed = 1;
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool (string name) {
			bool b;
			return bools.TryGetValue(name, out b) && b;
		}

		public void SetFloat (string name, float value) {
			floats[name] = value;
		}

		public float GetFloat (string name) {
			float f;
			floats.TryGetValue(name, out f);
			return f;
		}
	}

	public class AnimationClip : Object {
		public float length;
	}

	public class Animation : Behaviour {
		public AnimationClip clip;
		float end;

		public bool isPlaying { get { return end > Time.realtimeSinceStartup; } }

		public void Play () {
			end = Time.realtimeSinceStartup + clip.length;
		}
	}

	// A box of size on its object's position.
	public class Collider2D : Behaviour {
		public Vector2 size;
		public bool isTrigger;
	}

	public class Collision2D {
		public GameObject gameObject;
	}
}
