/*
 * Shows four story stages on story1, one every 10 s or at once on P. At the last stage it pauses
 * the VarHold music if that object exists and loads LRTest.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeControl : MonoBehaviour {

	public bool b1,b2,b3,b4,b5,b6;
	public float countup;
	public Sprite[] sprites;
	// Use this for initialization
	void Start () {
		GameObject.Find("story1").GetComponent<Image>().sprite=sprites[0];
	}
	
	// Update is called once per frame
	void Update () {
		countup += Time.deltaTime;
		// Setting countup to the stage's mark makes the next stage come 10 s after this one, even
		// when P skipped ahead: P at 3 s sets countup to 10, so the next slide shows at 20.
		if (countup > 10f && !b1 || Input.GetKeyDown(KeyCode.P)&&!b1) {
			countup=10f;
			print ("Time Slab:"+countup.ToString());
			b1 = true;
			GameObject.Find("story1").GetComponent<Image>().sprite=sprites[1];
		}
		else if (countup > 20f && !b2 || Input.GetKeyDown(KeyCode.P)&&!b2) {
			countup=20f;
			print ("Time Slab:"+countup.ToString());
			b2 = true;
			GameObject.Find("story1").GetComponent<Image>().sprite=sprites[2];
		}
		else if (countup > 30f && !b3 || Input.GetKeyDown(KeyCode.P)&&!b3) {
			countup=30f;
			print ("Time Slab:"+countup.ToString());
			b3 = true;
			GameObject.Find("story1").GetComponent<Image>().sprite=sprites[3+StartVar.pawchoice];
		}
		else if (countup > 40f && !b4 || Input.GetKeyDown(KeyCode.P)&&!b4) {
			countup=40f;
			print ("Time Slab:"+countup.ToString());
			b4 = true;
			if(GameObject.Find ("VarHold")!=null){
				GameObject.Find ("VarHold").GetComponent<AudioSource> ().Pause ();
			}
			Application.LoadLevel ("LRTest");
		}
	}
}
