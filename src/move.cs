using UnityEngine;

/// <summary>
/// Moves toward dest at speed units per second. Clearing isFinished starts it moving again.
/// </summary>
public class move : MonoBehaviour {
	public Vector3 dest;
	public float speed;
	public bool hit;
	public bool isFinished;
	public bool hitable = true;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (!isFinished) {
			float move = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, dest, move);
			if (transform.position == dest) {
				isFinished = true;
			}
		}
	}
}
