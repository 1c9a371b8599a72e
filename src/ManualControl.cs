/*
 * Once key is pressed, or triggered is set elsewhere, slides the object from manpos to manend at
 * speed units per second, then snaps it back to manpos and clears triggered.
 */
using UnityEngine;

public class ManualControl : MonoBehaviour {
	public Vector3 manpos;
	public Vector3 manend;
	public KeyCode key;
	public float speed;
	public bool triggered;
	// Use this for initialization
	void Start () {
		transform.position = manpos;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (key) && !triggered) {
			triggered=true;
		}
		
		if (triggered) {
			float move = speed * Time.deltaTime;
			transform.position=Vector3.MoveTowards(transform.position,manend,move);
			if(transform.position==manend){
				triggered=false;
				transform.position=manpos;
			}
		}
		
	}
}
