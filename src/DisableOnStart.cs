using UnityEngine;

/// <summary>
/// Hides its object on the first frame.
/// </summary>
public class DisableOnStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Start runs only once, so reactivating the object later leaves it visible.
		gameObject.SetActive (false);
	}
	

}
