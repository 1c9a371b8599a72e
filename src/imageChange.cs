using UnityEngine;

/// <summary>
/// Holds a sprite array and does nothing else.
/// </summary>
public class imageChange : MonoBehaviour {
	public Sprite[] sprites;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
