using UnityEngine;

public class velocity : MonoBehaviour {
	public Vector3 vel;
	public Vector3 previous;
	// Use this for initialization
	void Start () {
		// Seeding previous here keeps the first Update from measuring a jump from the origin.
		previous = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Velocity is the displacement since the previous frame divided by deltaTime, so a 0.5
		// unit move over 0.02 s gives 25 units/s.
		vel=((transform.position-previous)/Time.deltaTime);
		previous=transform.position;
	}	
}
