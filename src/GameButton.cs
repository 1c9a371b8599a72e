/*
 * The first paw touch starts the round: the song plays, BasicController.end is cleared so beats
 * become steps, and the score texts are reset to zero. Later touches press the button and launch
 * the pusher unless the game is paused.
 */
using UnityEngine;

public class GameButton : MonoBehaviour {
	private Animator anim;
	public string name;
	public GameObject pusher;
	/// <summary>
	/// This is static, so one flag serves every GameButton, and each one's Start sets it true
	/// again.
	/// </summary>
	public static bool start;

	// Use this for initialization
	void Start () {
		anim = this.GetComponent<Animator> ();
		start = true;
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.name.Contains ("paw") && start) {
			GameObject.Find("tracker").GetComponent<RhythmTool>().Play();
			GameObject.Find("tracker").GetComponent<BasicController>().end=false;
			GameObject.Find("labels").GetComponent<TextMesh>().text="suc:\nmis:\nerr:\n";
			GameObject.Find("success").GetComponent<TextMesh>().text="0";
			GameObject.Find("misses").GetComponent<TextMesh>().text="\n0";
			GameObject.Find("errors").GetComponent<TextMesh>().text="\n\n0";
			start=false;
			Destroy(GameObject.Find("CALIMSG"));
		}
		else if (col.gameObject.name.Contains ("paw") && !anim.GetBool ("press")) {
			anim.SetTrigger ("press");
			if(!pusher.GetComponent<ManualControl>().triggered && !GameObject.Find("pause").GetComponent<pause>().paused){
				pusher.GetComponent<ManualControl>().triggered=true;
			}
		} 
	}

}
