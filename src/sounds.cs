using UnityEngine;

/// <summary>
/// Holds the effect clips. Index 1 is played for both misses and bomb errors.
/// </summary>
public class sounds : MonoBehaviour {
	public AudioClip[] sfx;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
