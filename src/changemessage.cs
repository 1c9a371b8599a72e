using UnityEngine;

/// <summary>
/// Pressing M changes the message to confirm calibration.
/// </summary>
public class changemessage : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.M)) {
			this.GetComponent<TextMesh>().text = "Calibrated.\n Ready when you are!";
		}
	}
}
