using UnityEngine;

/// <summary>
/// Loads audioClip into RhythmTool on start and plays it once RhythmTool reports it is ready.
/// While a game runs, every difficultylevel-th beat of the song is a step of the n-back lane, and
/// check scores the paw hits.
/// </summary>
public class BasicController : MonoBehaviour {

	public RhythmTool rhythmTool;
	public AudioClip audioClip;
	public bool end = true;
	public int backAmount, steps, beats, passed, mis, err, suc;
	public int[] nbacktrack, missReserve;

	
	// Use this for initialization
	void Start () {
		rhythmTool = GetComponent<RhythmTool> ();
		rhythmTool.NewSong (audioClip);
		backAmount = StartVar.nback;
		nbacktrack = new int[backAmount + 1];
		missReserve = new int[backAmount - 1];
	}
	
	// Update is called once per frame
	void Update () {
		// A beat is a low-band frame with an onset that the play position has passed. Play starts
		// the song over, and the frames with it.
		int now = rhythmTool.currentFrame;
		if (now < passed) {
			passed = 0;
		}
		for (; passed < now; passed++) {
			if (rhythmTool.low[passed].onset > 0 && !end && ++beats % StartVar.difficultylevel == 0) {
				step ();
			}
		}
		if (now >= rhythmTool.low.Length) {
			end = true;
		}
	}
	
	void OnReadyToPlay(){
		// Play has to wait for this callback because NewSong needs time to prepare the song.
		rhythmTool.Play ();
	}

	// The waiting ball moves on and a ball of a random kind is spawned. nbacktrack keeps the kinds of
	// the last backAmount+1 steps; before an entry is overwritten, its kind (that of step
	// steps-1-backAmount) is kept in missReserve, which delete reads two steps later.
	void step () {
		GameObject.Find ("stop").GetComponent<pass> ().doIt ();
		spawn spawner = GameObject.Find ("spawner").GetComponent<spawn> ();
		int pick = Random.Range (0, spawner.objects.Length);
		spawner.doIt (pick);
		if (steps > 0) {
			missReserve[(steps - 1) % (backAmount - 1)] = nbacktrack[steps % (backAmount + 1)];
		}
		nbacktrack[steps % (backAmount + 1)] = pick;
		if (backAmount == 2 && steps >= 2) {
			GetComponent<ChangeColor> ().shift (pick, nbacktrack[(steps - 1) % (backAmount + 1)], nbacktrack[(steps - 2) % (backAmount + 1)]);
		}
		steps++;
	}

	// Judges a paw hit on the ball waiting at the stop point, the one of the last step, once the
	// first n-back window has passed: a bomb, or a ball of the kind backAmount steps before it, is a
	// success; anything else is an error.
	public void check (int notStart) {
		int beat = steps - 1;
		if (beat > backAmount) {
			if (GameObject.Find ("spawner").GetComponent<spawn> ().objects[notStart].tag.Contains ("bomb") || notStart == nbacktrack[(beat - backAmount) % (backAmount + 1)]) {
				suc++;
				GameObject.Find ("success").GetComponent<TextMesh> ().text = suc.ToString ();
				effect (0);
			}
			else {
				err++;
				GameObject.Find ("errors").GetComponent<TextMesh> ().text = "\n\n" + err.ToString ();
				effect (1);
			}
		}
	}

	void effect (int sound) {
		GameObject.Find ("effects").GetComponent<AudioSource> ().clip = GameObject.Find ("effects").GetComponent<sounds> ().sfx[sound];
		GameObject.Find ("effects").GetComponent<AudioSource> ().Play ();
	}
}
