// Stand-in for the Unity engine, not Unity's code: its objects, components and behaviours, with
// only the members that the game's scripts, the other stand-ins and player/ use. The player loop
// that drives them is in Engine.cs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// A destroyed object, or a component of one, compares equal to null.
		static bool gone (Object o) {
			return (object) o == null || o.destroyed || o is Component c && c.gameObject.destroyed;
		}

		public static bool operator == (Object a, Object b) {
			return gone (a) ? gone (b) : (object) a == b;
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override string ToString () {
			return name;
		}

		// The object and its children go at the end of the frame.
		public static void Destroy (Object o) {
			if (o is GameObject g && !gone (g)) {
				Engine.doomed.Add (g);
			}
		}

		public static void DontDestroyOnLoad (Object o) {
			((GameObject) o).kept = true;
		}

		// Copies a prefab with its components and children into the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject o = copy ((GameObject) original, null);
			o.name += "(Clone)";
			o.transform.position = position;
			o.transform.rotation = rotation;
			return o;
		}

		static GameObject copy (GameObject from, Transform parent) {
			GameObject o = new GameObject (from.name) { tag = from.tag, active = from.active };
			o.transform.parent = parent;
			o.transform.local = from.transform.local;
			foreach (Component c in from.parts) {
				if (!(c is Transform)) {
					o.AddComponent ((Component) c.MemberwiseClone ());
				}
			}
			foreach (Transform t in from.transform.children) {
				copy (t.gameObject, o.transform);
			}
			return o;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform = new Transform ();
		internal List<Component> parts = new List<Component> ();
		internal bool active = true, kept;

		public GameObject (string name) {
			this.name = name;
			AddComponent (transform);
			Engine.world.Add (this);
		}

		internal bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find (string name) {
			return Engine.world.Find (o => o.name == name && o.activeInHierarchy);
		}

		public T GetComponent<T> () {
			foreach (Component c in parts) {
				if (c is T t) {
					return t;
				}
			}
			return default (T);
		}

		// Attaches a component that player/ made and set up; a behaviour wakes at once.
		public T AddComponent<T> (T part) where T : Component {
			part.gameObject = this;
			parts.Add (part);
			(part as MonoBehaviour)?.Call ("Awake");
			return part;
		}

		public void SetActive (bool value) {
			active = value;
		}

		// Calls the method of that name on each behaviour of this object that has one.
		public void SendMessage (string method, object value = null) {
			foreach (Component c in parts.ToArray ()) {
				(c as MonoBehaviour)?.Call (method, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	// Children follow their parent: a position is kept relative to the parent's.
	public class Transform : Component {
		public Quaternion rotation;
		internal Vector3 local;
		internal List<Transform> children = new List<Transform> ();
		Transform up;

		public Vector3 position {
			get { return up == null ? local : up.position + local; }
			set { local = up == null ? value : value - up.position; }
		}

		public Transform parent {
			get { return up; }
			set {
				Vector3 at = position;
				up?.children.Remove (this);
				up = value;
				up?.children.Add (this);
				position = at;
			}
		}

		public Transform FindChild (string name) {
			return children.Find (c => c.gameObject.name == name);
		}

		public Transform GetChild (int index) {
			return children [index];
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print (object message) {
			Debug.Log (message);
		}

		// Runs an engine message (Awake, Start, Update, OnTriggerEnter, ...) where the script has it.
		// As in Unity, an exception in a script is logged and the frame goes on.
		internal void Call (string method, object value = null) {
			MethodInfo m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke (this, m.GetParameters ().Length == 0 ? null : new [] { value });
			} catch (TargetInvocationException e) {
				Console.WriteLine (e.InnerException);
			}
		}
	}
}
