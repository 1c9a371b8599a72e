// Stand-in for the Unity engine, not Unity's code: the player loop as Unity runs it, at a fixed
// 1/60 s a frame, with the scene list, time, keys, log and random numbers that the scripts use.
// Lines are not drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> world = new List<GameObject> ();
		internal static int frame;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		internal static List<GameObject> doomed = new List<GameObject> ();
		internal static int next = -1;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		// Starts anew with the game's scenes in build order, and loads the first.
		public static void Start (params (string name, Action build) [] scenes) {
			world.Clear ();
			doomed.Clear ();
			touching.Clear ();
			next = -1;
			Application.scenes = scenes;
			open (0);
		}

		// Holds a key down for one frame.
		public static void Press (KeyCode key) {
			keys.Add (key);
			Step ();
		}

		public static void Run (float seconds) {
			for (int i = 0; i < Math.Round (seconds * 60); i++) {
				Step ();
			}
		}

		public static void Step () {
			MonoBehaviour[] all = live<MonoBehaviour> ();
			foreach (MonoBehaviour b in all) {
				if (!b.started) {
					b.started = true;
					b.Call ("Start");
				}
			}
			foreach (MonoBehaviour b in all) {
				if (b.gameObject.activeInHierarchy) {
					b.Call ("Update");
				}
			}
			foreach (AudioSource s in live<AudioSource> ()) {
				s.advance ();
			}
			foreach (Rigidbody r in live<Rigidbody> ()) {
				r.advance ();
			}
			contacts ();
			keys.Clear ();
			foreach (GameObject o in doomed) {
				remove (o);
			}
			doomed.Clear ();
			if (next >= 0) {
				load ();
			}
			frame++;
		}

		// What a screen or speakers would show, one short line.
		internal static void Show (Component part, object what) {
			Console.WriteLine (part.gameObject.name + ": " + (what + "").Replace ("\n", "\\n"));
		}

		static T[] live<T> () {
			return world.Where (o => o.activeInHierarchy).SelectMany (o => o.parts).OfType<T> ().ToArray ();
		}

		// Two colliders that begin to overlap trigger both when either is a trigger, else collide.
		static void contacts () {
			Collider[] all = live<Collider> ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < all.Length; i++) {
				for (int j = i + 1; j < all.Length; j++) {
					Collider a = all [i], b = all [j];
					if ((a.transform.position - b.transform.position).magnitude >= a.radius + b.radius) {
						continue;
					}
					now.Add ((a, b));
					now.Add ((b, a));
					if (touching.Contains ((a, b))) {
						continue;
					}
					if (a.isTrigger || b.isTrigger) {
						a.gameObject.SendMessage ("OnTriggerEnter", b);
						b.gameObject.SendMessage ("OnTriggerEnter", a);
					} else {
						a.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = b.gameObject });
						b.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			}
			touching = now;
		}

		static void remove (GameObject o) {
			o.destroyed = true;
			world.Remove (o);
			foreach (Transform c in o.transform.children) {
				remove (c.gameObject);
			}
		}

		// Everything not kept by DontDestroyOnLoad goes; then every behaviour hears of the new scene.
		static void load () {
			int index = next;
			next = -1;
			foreach (GameObject o in world.ToArray ()) {
				if (!o.kept) {
					remove (o);
				}
			}
			open (index);
			foreach (MonoBehaviour b in live<MonoBehaviour> ()) {
				b.Call ("OnLevelWasLoaded", index);
			}
		}

		static void open (int index) {
			Application.loadedLevelName = Application.scenes [index].name;
			Console.WriteLine ("scene " + Application.loadedLevelName);
			Application.scenes [index].build ();
		}
	}

	public static class Application {
		public static string loadedLevelName;
		public static (string name, Action build) [] scenes;

		// The scene is loaded at the end of the frame.
		public static void LoadLevel (string name) {
			Engine.next = Array.FindIndex (scenes, s => s.name == name);
		}
	}

	public static class Time {
		public static float deltaTime {
			get { return 1f / 60; }
		}
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.keys.Contains (key);
		}
	}

	public enum KeyCode { None, Space, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z }

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void DrawLine (Vector3 start, Vector3 end) {
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}
}
