using UnityEngine;

/// <summary>
/// Loads audioClip into RhythmTool on start and plays it once RhythmTool reports it is ready.
/// </summary>
public class basicController : MonoBehaviour {

	public RhythmTool rhythmTool;
	public AudioClip audioClip;

	
	// Use this for initialization
	void Start () {
		rhythmTool = GetComponent<RhythmTool> ();
		rhythmTool.NewSong (audioClip);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnReadyToPlay(){
		// Play has to wait for this callback because NewSong needs time to prepare the song.
		rhythmTool.Play ();
	}
}
