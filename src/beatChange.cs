using UnityEngine;

/// <summary>
/// Counts beats on a timer at a fixed BPM and stops after totalBeats + 1.
/// </summary>
public class beatChange : MonoBehaviour {
	public int beats;
	public float BPM=120.0f;
	public int totalBeats=96;
	public int inCount=3;
	public float timer;
	// Use this for initialization
	void Start () {
		this.GetComponent<AudioSource>().Play();
		// One beat lasts 60/BPM seconds, so 120 BPM gives 0.5 s.
		timer=60.0f/BPM;
	}
	
	// Update is called once per frame
	void Update () {
		timer -= Time.deltaTime;
		if (timer <= 0.0f && beats<(totalBeats+1)) {
			beats++;
			timer=60.0f/BPM;
		}
		if(beats==totalBeats+1){
		}
	}
}
