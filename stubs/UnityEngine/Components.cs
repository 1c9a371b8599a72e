// Stand-in for the Unity engine, not Unity's code: assets and components. What a screen or
// speakers would show is printed, one line each; sounds and bodies move on with the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Mesh : Object {
	}

	public class Material : Object {
	}

	public class Sprite : Object {
	}

	public class TextMesh : Component {
		string value;

		public string text {
			get { return value; }
			set { this.value = value; Engine.Show (this, value); }
		}
	}

	public class MeshFilter : Component {
		Mesh value;

		public Mesh mesh {
			get { return value; }
			set { this.value = value; Engine.Show (this, value); }
		}
	}

	public class MeshRenderer : Component {
		Material value;

		public Material material {
			get { return value; }
			set { this.value = value; Engine.Show (this, value); }
		}
	}

	// A trigger reads as set in the frame it is set in, and is cleared a frame later.
	public class Animator : Component {
		Dictionary<string, int> triggers = new Dictionary<string, int> ();

		public void SetTrigger (string name) {
			triggers [name] = Engine.frame;
		}

		public bool GetBool (string name) {
			return triggers.TryGetValue (name, out int frame) && frame == Engine.frame;
		}
	}

	public class AudioClip : Object {
		public int samples, channels, frequency;
		float[] data;

		public static AudioClip Create (string name, int lengthSamples, int channels, int frequency, bool stream) {
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float [lengthSamples * channels] };
		}

		public bool GetData (float[] data, int offsetSamples) {
			Array.Copy (this.data, offsetSamples * channels, data, 0, Math.Min (data.Length, this.data.Length - offsetSamples * channels));
			return true;
		}

		public bool SetData (float[] data, int offsetSamples) {
			Array.Copy (data, 0, this.data, offsetSamples * channels, data.Length);
			return true;
		}
	}

	// The play position advances with the frames and stops at the clip's end.
	public class AudioSource : Component {
		public AudioClip clip;
		bool paused;
		double position;

		public bool isPlaying { get; private set; }

		public int timeSamples {
			get { return (int) position; }
		}

		public void Play () {
			position = 0;
			isPlaying = true;
			paused = false;
			Engine.Show (this, "play " + clip);
		}

		public void Pause () {
			paused |= isPlaying;
			isPlaying = false;
			Engine.Show (this, "pause " + clip);
		}

		public void UnPause () {
			isPlaying |= paused;
			paused = false;
			Engine.Show (this, "unpause " + clip);
		}

		internal void advance () {
			if (isPlaying) {
				position = Math.Min (position + clip.frequency * Time.deltaTime, clip.samples);
				isPlaying = position < clip.samples;
			}
		}
	}

	// A body that is not kinematic moves with its velocity, and falls when it uses gravity.
	public class Rigidbody : Component {
		public bool useGravity = true, isKinematic;
		internal Vector3 velocity;

		public void AddForce (Vector3 force) {
			velocity += force * Time.deltaTime;
		}

		internal void advance () {
			if (!isKinematic) {
				if (useGravity) {
					velocity.y -= 9.81f * Time.deltaTime;
				}
				transform.position += velocity * Time.deltaTime;
			}
		}
	}

	// A sphere of its radius around its object.
	public class Collider : Component {
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Collision {
		public GameObject gameObject;
	}
}
