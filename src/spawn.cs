using UnityEngine;

public class spawn : MonoBehaviour {

	public GameObject[] objects;
	public string B;
	public Vector3 next;

	public Vector3 launch;
	public bool active=true;

	// Use this for initialization
	void Start () {
		
	}

	// pick represents which type of obj spawned
	public void doIt(int pick)
	{

		// When inactive, doIt does nothing: no lookup and no instantiate, so next and launch keep
		// their old values.
		if (active) {
			// find destination for the spawned obj to move to
			next = transform.FindChild (B).transform.position;

			// faces the direction that its launched
			GameObject spawned=Instantiate (objects [pick], transform.position, transform.rotation) as GameObject;

			// set destination
			spawned.GetComponent<move> ().dest = next;

			// Only ball or bomb tags get the launch vector, handed to the setGravity on the first
			// child; other objects only get a destination.
			if (spawned.tag.Contains ("ball") || spawned.tag.Contains("bomb")) {
				spawned.transform.GetChild (0).GetComponent<setGravity> ().launch = launch;
			}
		}

	}
}
