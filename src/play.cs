/*
 * On the first paw touch only, starts the song on the tracker's RhythmTool, clears
 * BasicController.end so beats become steps, and resets the score texts to zero; hit blocks later
 * touches.
 */
using UnityEngine;

public class play : MonoBehaviour {
	public RhythmTool R;
	public bool hit;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionEnter(Collision col) {
		if (col.gameObject.name.Contains ("paw")&&!hit) {
			hit=true;
			R=GameObject.Find("tracker").GetComponent<RhythmTool>();
			R.Play();
			GameObject.Find("tracker").GetComponent<BasicController>().end=false;
			GameObject.Find("labels").GetComponent<TextMesh>().text="suc:\nmis:\nerr:\n";
			GameObject.Find("success").GetComponent<TextMesh>().text="0";
			GameObject.Find("misses").GetComponent<TextMesh>().text="\n0";
			GameObject.Find("errors").GetComponent<TextMesh>().text="\n\n0";
		}
		
	}
}
