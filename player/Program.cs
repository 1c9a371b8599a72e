// The start of the game here: it does Unity's part and no more. It builds the four scenes in
// code, in build order, loads startup, then reads standard input line by line: a KeyCode name
// (W, P, Space, ...) presses that key for one frame, "wait S" runs S seconds of frames, and the
// end of input ends it. Meshes, materials and sprites are blank placeholders with a name; the
// songs and sound effects are click tracks at distinct tempos.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	static readonly AudioClip[] songs = { click ("easy song", 90, 30), click ("medium song", 120, 30), click ("hard song", 150, 30) };
	static readonly AudioClip music = click ("menu music", 60, 120), track = click ("click track", 120, 60);

	public static void Main () {
		Boot ();
		for (string line; (line = Console.ReadLine ()) != null;) {
			string[] word = line.Trim ().Split (' ');
			if (word [0] == "wait") {
				Engine.Run (float.Parse (word [1], CultureInfo.InvariantCulture));
			} else if (Enum.TryParse (word [0], out KeyCode key)) {
				Engine.Press (key);
			} else if (word [0] != "") {
				Console.WriteLine ("no such key: " + word [0]);
			}
		}
	}

	public static void Boot () {
		Engine.Start (("startup", startup), ("setup", setup), ("setupb", setupb), ("LRTest", LRTest));
	}

	static void startup () {
		make ("VarHold", 0, 0, new StartVar { songs = songs, songDiff = new [] { "Easy", "Medium", "Hard" }, pawHolder = named<Mesh> ("dog paw", "cat paw"), pawMaterials = named<Material> ("dog fur", "cat fur") }, new AudioSource { clip = music }).GetComponent<AudioSource> ().Play ();
		make ("Text", 0, 0, new Text ());
		kinect ();
		make ("beatcounter", 0, -2, new Text (), new AudioSource { clip = track }, new AudioProcessor (), new Example ()).GetComponent<AudioSource> ().Play ();
		make ("metronome", 0, -3, new AudioSource { clip = track }, new beatChange ());
		make ("title", 0, 3, new Image (), new imageSwitch { images = named<Sprite> ("title 1", "title 2", "title 3") });
		make ("splash", 0, 0, new DisableOnStart ());
	}

	static void setup () {
		make ("Text", 0, 0, new Text ());
		make ("difficulty", -4, 4, new TextMesh ());
		make ("nback_display", 4, 4, new TextMesh ());
		foreach (string n in new [] { "pawmodelL", "pawmodelR" }) {
			make (n, 0, 6, new MeshFilter (), new MeshRenderer ());
		}
		// The buttons in a row, each with its point, where setupManualControl sends hand 1.
		string[] buttons = { "easy", "medium", "hard", "nback_minus", "nback_plus", "dog", "cat", "go" };
		for (int i = 0; i < buttons.Length; i++) {
			make (buttons [i], 2 * i - 7, 2, new animate { name = buttons [i] }, new Animator (), new AudioSource { clip = click (buttons [i] + " sound", 200 + 40 * i, 1) }, new Collider ());
			make (buttons [i] + "point", 2 * i - 7, 2);
		}
		for (int hand = 0; hand < 2; hand++) {
			float x = 10 * hand - 10;
			make (hand == 0 ? "pawSetL" : "pawSetR", x, -6, new setupManualControl { hand = hand, manpos = v (x, -6), manend = v (x, -4), upend = v (x, -3), speed = 20 }, new remain (), new Collider { radius = 0.4f });
		}
	}

	static void setupb () {
		make ("Text", 0, 0, new Text ());
		make ("story1", 0, 0, new Image (), new TimeControl { sprites = named<Sprite> ("story 1", "story 2", "story 3", "dog story", "cat story") });
	}

	static void LRTest () {
		make ("Text", 0, 0, new Text ());
		make ("tracker", 0, 8, new AudioSource (), new RhythmTool (), new BasicController (), new ChangeColor { colors = named<Material> ("red", "green", "blue", "black"), maxCount = 10 });
		foreach (string n in new [] { "pawmodelL", "pawmodelR" }) {
			make (n, 0, 7, new MeshFilter (), new MeshRenderer ());
		}
		make ("nback_display", 4, 4, new TextMesh (), new GUI_buttons ());
		foreach (string n in new [] { "labels", "success", "misses", "errors" }) {
			make (n, -8, 4, new TextMesh ());
		}
		make ("CALIMSG", 0, 4, new TextMesh (), new changemessage ());
		make ("pause", 0, 0, new pause ());
		make ("effects", 0, 0, new AudioSource (), new sounds { sfx = new [] { click ("success sound", 300, 0.3f), click ("error sound", 400, 0.3f) } });
		foreach (string n in new [] { "circlelabels", "circleS", "circleA", "circleB" }) {
			make (n, 8, 4, new MeshRenderer ());
		}
		GameObject[] paws = kinect ();
		make ("reach", 0, 0, new reachscaler { pawL = paws [0], pawR = paws [1], inc = 0.5f });
		// One lane: balls of three kinds and a bomb come from the spawner to the stop point, wait
		// there to be hit, and are sent on to the lane's end.
		string[] kinds = { "red ball", "green ball", "blue ball", "bomb" };
		GameObject[] prefabs = new GameObject [kinds.Length];
		for (int i = 0; i < kinds.Length; i++) {
			prefabs [i] = make (kinds [i], 0, 0, new move { speed = 10 }, new Rigidbody { useGravity = false, isKinematic = true }, new Collider { radius = 0.3f });
			prefabs [i].tag = i < 3 ? "ball" : "bomb";
			GameObject zone = make ("hitzone", 0, 0, new setGravity { notStart = i }, new Collider { isTrigger = true });
			zone.transform.parent = prefabs [i].transform;
			// A prefab is an asset, not a part of the scene.
			Engine.world.Remove (prefabs [i]);
			Engine.world.Remove (zone);
		}
		GameObject spawner = make ("spawner", -4, 0, new spawn { objects = prefabs, B = "B", launch = new Vector3 (0, 1, 3) });
		make ("B", 0, 0).transform.parent = spawner.transform;
		GameObject stop = make ("stop", 0, 0, new pass { B = "B" }, new Collider { isTrigger = true });
		make ("B", 4, 0).transform.parent = stop.transform;
		make ("end", 4, 0, new delete (), new Collider { isTrigger = true });
		// K pushes a keyboard paw through the start pad and the GameButton to the stop point; L pushes
		// the other from above; O pushes the GameButton's pusher.
		GameObject pusher = make ("pusher", 3, -2, new ManualControl { key = KeyCode.O, manpos = v (3, -2), manend = v (6, -2), speed = 10 });
		make ("GameButton", 0, -2, new GameButton { pusher = pusher }, new Animator (), new Collider { radius = 0.4f });
		make ("startpad", 0, -4, new play (), new Collider { radius = 0.4f });
		make ("pawKeyL", 0, -6, new ManualControl { key = KeyCode.K, manpos = v (0, -6), manend = v (0, 0), speed = 30 }, new Collider { radius = 0.4f });
		make ("pawKeyR", 0, 6, new ManualControl { key = KeyCode.L, manpos = v (0, 6), manend = v (0, 0), speed = 30 }, new Collider { radius = 0.4f });
	}

	// The Kinect paws, which remain keeps into the next scene.
	static GameObject[] kinect () {
		Func<string, float, GameObject> paw = (name, x) => make (name, x, 5, new GetJointPositionDemo (), new remain (), new velocity (), new Collider { radius = 0.4f });
		return new [] { paw ("pawL", -3), paw ("pawR", 3) };
	}

	static GameObject make (string name, float x, float y, params Component[] parts) {
		GameObject o = new GameObject (name);
		o.transform.position = v (x, y);
		foreach (Component part in parts) {
			o.AddComponent (part);
		}
		return o;
	}

	static Vector3 v (float x, float y) {
		return new Vector3 (x, y, 0);
	}

	static T[] named<T> (params string[] names) where T : UnityEngine.Object, new () {
		return Array.ConvertAll (names, n => new T { name = n });
	}

	// A click track: a short low tone on each beat.
	static AudioClip click (string name, float bpm, float seconds) {
		const int rate = 11025;
		AudioClip clip = AudioClip.Create (name, (int) (seconds * rate), 1, rate, false);
		float[] data = new float [clip.samples];
		for (int i = 0; i < data.Length; i++) {
			double t = (double) i / rate % (60 / bpm);
			data [i] = t < 0.06 ? (float) (Math.Sin (2 * Math.PI * 100 * t) * Math.Exp (-t / 0.015)) : 0;
		}
		clip.SetData (data, 0);
		return clip;
	}
}
