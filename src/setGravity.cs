/*
 * Sits on a child of a ball. A paw entering it while the tracker's song plays and the ball is
 * hittable and unhit scores kind notStart through BasicController.check, then throws the ball with
 * launch*100 under gravity.
 */
using UnityEngine;

public class setGravity : MonoBehaviour {
	public GameObject ball;
	public Rigidbody set;
	public move hit;
	public Vector3 launch;
	public BasicController check;
	public int notStart;
	// Use this for initialization
	void Start () {
		ball = this.transform.parent.gameObject;
		set = ball.GetComponent<Rigidbody>();
		hit = ball.GetComponent<move> ();
		check = GameObject.Find ("tracker").GetComponent<BasicController> ();
	}
	
	void OnTriggerEnter(Collider col){
		if(col.gameObject.name.Contains("paw")&&!hit.hit&&hit.hitable&&GameObject.Find ("tracker").GetComponent<AudioSource> ().isPlaying){
			hit.hit=true;
			hit.hitable=false;
			check.check(notStart);
			set.useGravity=true;
			set.isKinematic=false;
			set.AddForce(launch*100);
		}
	}
}
