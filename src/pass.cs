/*
 * Remembers the last ball, belt piece or bomb to enter its trigger. Each step calls doIt, which
 * sends that object, if unhit, on to child B's position and makes it unhittable.
 */
using UnityEngine;

public class pass : MonoBehaviour {
	public move m;
	public string B;
	public Vector3 next;
	public bool active = true;
	// Use this for initialization
	void Start () {
	
	}
	
	public void doIt(){
		next=this.transform.FindChild(B).position;
		if (m!=null&& m.hit==false && active) {
			m.hitable=false;
			m.dest=next;
			m.isFinished=false;
		}
	}

	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag.Contains("ball")||col.gameObject.tag.Contains("belt")||col.gameObject.tag.Contains("bomb")){
			m = col.gameObject.GetComponent<move>();
		}
	}
}
