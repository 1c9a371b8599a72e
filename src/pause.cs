using UnityEngine;

/// <summary>
/// Space toggles pause, which only pauses the tracker's audio.
/// </summary>
public class pause : MonoBehaviour {
	public bool paused;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Space)) {
			if(paused){
				paused=false;
				GameObject.Find("tracker").GetComponent<AudioSource>().UnPause();
			}
			else{
				paused=true;
				GameObject.Find("tracker").GetComponent<AudioSource>().Pause();
			}
		}
	}
}
