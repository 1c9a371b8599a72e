/*
 * Moves a paw by keyboard: a key press sets triggered, and may first set a new manend. Update then
 * slides the object from manpos toward manend at speed units per second and snaps it back to
 * manpos on arrival. hand 0 answers F and T; hand 1 answers T and the menu-point keys, whose
 * positions are looked up when the key is pressed.
 */
using UnityEngine;

public class setupManualControl : MonoBehaviour {
	public Vector3 manpos;
	public Vector3 manend;
	public Vector3 upend;
	public Vector3 hold;
	public int hand;
	public bool up;
	public float speed;
	public bool triggered;
	// Use this for initialization
	void Start () {
		transform.position = manpos;
	}
	
	// Update is called once per frame
	void Update () {
		// Each key test needs !triggered, so only one trip runs at a time. Within a frame the
		// first matching key in this order wins, and presses made during a trip are dropped.
		if (Input.GetKeyDown (KeyCode.F)&& !triggered && hand==0) {
			triggered=true;
		}
		
		if (Input.GetKeyDown (KeyCode.T) && !triggered) {
			triggered=true;
			hold=manend;
			manend=upend;
		}	
		if (Input.GetKeyDown (KeyCode.Q) && !triggered && hand==1) {
			triggered=true;
			hold=manend;
			manend=GameObject.Find("nback_pluspoint").transform.position;
		}
		if (Input.GetKeyDown (KeyCode.A)&& !triggered&& hand==1) {
			triggered=true;
			hold=manend;
			manend=GameObject.Find("nback_minuspoint").transform.position;
		}
		if (Input.GetKeyDown (KeyCode.Z) && !triggered&& hand==1) {
			triggered=true;
			hold=manend;
			manend=GameObject.Find("dogpoint").transform.position;
		}
		if (Input.GetKeyDown (KeyCode.X) && !triggered&& hand==1) {
			triggered=true;
			hold=manend;
			manend=GameObject.Find("catpoint").transform.position;
		}
		if (Input.GetKeyDown (KeyCode.E)&& !triggered && hand==1) {
			triggered=true;
			hold=manend;
			manend=GameObject.Find("hardpoint").transform.position;
		}
		if (Input.GetKeyDown (KeyCode.D) && !triggered&& hand==1) {
			triggered=true;
			hold=manend;
			manend=GameObject.Find("mediumpoint").transform.position;
		}
		if (Input.GetKeyDown (KeyCode.C) && !triggered&& hand==1) {
			triggered=true;
			hold=manend;
			manend=GameObject.Find("easypoint").transform.position;
		}
		if (Input.GetKeyDown (KeyCode.S)&& !triggered&& hand==1) {
			triggered=true;
			hold=manend;
			manend=GameObject.Find("gopoint").transform.position;
		}		
		if (triggered) {
			float move = speed * Time.deltaTime;
			transform.position=Vector3.MoveTowards(transform.position,manend,move);
			if(transform.position==manend){
				triggered=false;
				// Only a trip to upend puts hold back into manend. After a menu-point key, manend
				// stays at that point, and a later T saves and then restores that point.
				if(manend==upend){
					manend=hold;
				}
				transform.position=manpos;
			}
		}
		
	}
}
