using UnityEngine;

/// <summary>
/// Keeps a RhythmTool reference and a Frame array, with no behaviour yet.
/// </summary>
public class beatMove : MonoBehaviour {
	public RhythmTool rhythmTool;
	Frame[] low;
	// Use this for initialization
	void Start () {		

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
