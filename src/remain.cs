using UnityEngine;

/// <summary>
/// Keeps this object alive across scene loads.
/// </summary>
public class remain : MonoBehaviour {


	void Awake() {
		DontDestroyOnLoad(gameObject);
		
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
