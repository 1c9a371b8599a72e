using UnityEngine;

/// <summary>
/// U and J widen or narrow the horizontal reach of both paws by inc.
/// </summary>
public class reachscaler : MonoBehaviour {
	public GameObject pawL, pawR;
	public float inc;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.U)) {
			// Both paws change together so the reach stays symmetric.
			pawL.GetComponent<GetJointPositionDemo>().scale.x+=inc;
			pawR.GetComponent<GetJointPositionDemo>().scale.x+=inc;
		}
		if (Input.GetKeyDown (KeyCode.J)) {
			pawL.GetComponent<GetJointPositionDemo>().scale.x-=inc;
			pawR.GetComponent<GetJointPositionDemo>().scale.x-=inc;
		}
	}
}
