/*
 * Removes balls, belt pieces and bombs that reach this trigger and scores the ones let pass: an
 * unhit ball whose kind matched the ball back steps before it is a miss, and an unhit bomb is an
 * error.
 */
using UnityEngine;

public class delete : MonoBehaviour {
	public BasicController BC;
	public bool hit;
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag.Contains ("ball")) {
			BC=GameObject.Find ("tracker").GetComponent<BasicController>();
			hit=col.gameObject.GetComponent<move>().hit;
			// The arriving ball is step steps-2. Its missReserve slot was last written by step
			// steps-1 with the kind of step beat-back, so the test compares this ball with the one
			// back steps earlier: with back 2 and steps 7, step 5 is compared with step 3.
			int beat=BC.steps-2;
			int back=BC.backAmount;
			if(beat>back&&!hit){
				int currentBeat=BC.nbacktrack[beat%(back+1)];
				int reserveBeat=BC.missReserve[(beat)%(back-1)];
				if(currentBeat==reserveBeat&&!BC.end){
					GameObject.Find("effects").GetComponent<AudioSource>().clip=GameObject.Find("effects").GetComponent<sounds>().sfx[1];
					GameObject.Find("effects").GetComponent<AudioSource>().Play();
					BC.mis++;
					GameObject.Find("misses").GetComponent<TextMesh>().text="\n"+BC.mis.ToString();
					print ("miss!");
				}
			}
			Destroy (col.gameObject);
		}
		if (col.gameObject.tag.Contains ("belt")) {
			Destroy (col.gameObject);
		}
		if (col.gameObject.tag.Contains ("bomb")) {
			BC=GameObject.Find ("tracker").GetComponent<BasicController>();
			Destroy (col.gameObject);
			if(!col.gameObject.GetComponent<move>().hit){
				GameObject.Find("effects").GetComponent<AudioSource>().clip=GameObject.Find("effects").GetComponent<sounds>().sfx[1];
				GameObject.Find("effects").GetComponent<AudioSource>().Play();
				BC.err++;
				GameObject.Find("errors").GetComponent<TextMesh>().text="\n\n"+BC.err.ToString();
				print("bombed!");
			}
		}
		
		
	}
}
