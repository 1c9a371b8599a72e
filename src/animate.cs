/*
 * Runs a menu button. A paw touching the object does what the object's own name selects: it sets
 * difficulty, song, n-back level or paw kind in StartVar's static fields, or it loads setupb.
 * Start and the dog and cat buttons copy the chosen paw mesh and material from VarHold onto both
 * paw models.
 */
using UnityEngine;
using UnityEngine.UI;

public class animate : MonoBehaviour {
	private Animator anim;
	/// <summary>
	/// This field hides Component.name, so this.name in the print reads this string, while the
	/// button's choice goes by gameObject.name.
	/// </summary>
	public string name;
	public string[] songDiff;

	void Start () {
		anim = this.GetComponent<Animator> ();
		GameObject.Find("nback_display").GetComponent<TextMesh>().text=StartVar.nback.ToString();
		// When VarHold is absent the paw models are left as they are, but the static choices still
		// apply.
		if(GameObject.Find("VarHold")!=null){
			GameObject.Find("pawmodelL").GetComponent<MeshFilter>().mesh=GameObject.Find("VarHold").GetComponent<StartVar>().pawHolder[StartVar.pawchoice];
			GameObject.Find("pawmodelR").GetComponent<MeshFilter>().mesh=GameObject.Find("VarHold").GetComponent<StartVar>().pawHolder[StartVar.pawchoice];
			GameObject.Find("pawmodelL").GetComponent<MeshRenderer>().material=GameObject.Find("VarHold").GetComponent<StartVar>().pawMaterials[StartVar.pawchoice];
			GameObject.Find("pawmodelR").GetComponent<MeshRenderer>().material=GameObject.Find("VarHold").GetComponent<StartVar>().pawMaterials[StartVar.pawchoice];
		}
	}

	void OnCollisionEnter(Collision col){
		print (this.name+" button pressed");
		// A touch counts only while the Animator's press parameter is false. The SetTrigger at the
		// end sets it, so further touches are ignored until the animator consumes it.
		if (col.gameObject.name.Contains ("paw") && !anim.GetBool ("press")) {
			if (this.gameObject.name.Equals ("easy")) {
				// BasicController turns every difficultylevel-th beat into a step, so easy makes a
				// step of every 4th beat and medium and hard of every 2nd. songselect picks from
				// StartVar's songs and songDiff.
				StartVar.difficultylevel = 4;
				StartVar.songselect=0;
				if(GameObject.Find("VarHold")!=null){
					GameObject.Find("difficulty").GetComponent<TextMesh>().text=GameObject.Find("VarHold").GetComponent<StartVar>().songDiff[StartVar.songselect];
				}

			}
			if (this.gameObject.name.Equals ("medium")) {
				StartVar.difficultylevel = 2;
				StartVar.songselect=1;
				if(GameObject.Find("VarHold")!=null){
					GameObject.Find("difficulty").GetComponent<TextMesh>().text=GameObject.Find("VarHold").GetComponent<StartVar>().songDiff[StartVar.songselect];
				}

			}
			if (this.gameObject.name.Equals ("hard")) {
				StartVar.difficultylevel = 2;
				StartVar.songselect=2;
				if(GameObject.Find("VarHold")!=null){
					GameObject.Find("difficulty").GetComponent<TextMesh>().text=GameObject.Find("VarHold").GetComponent<StartVar>().songDiff[StartVar.songselect];
				}

			}
			if (this.gameObject.name.Equals ("nback_minus")) {
				// nback stays in 2..4. BasicController sizes missReserve as nback-1 and indexes it
				// modulo nback-1, so at 1 the array would be empty and the modulo would divide by
				// zero.
				if(StartVar.nback>2){
					StartVar.nback--;
				}
				GameObject.Find("nback_display").GetComponent<TextMesh>().text=StartVar.nback.ToString();

			}
			if (this.gameObject.name.Equals ("nback_plus")) {
				if(StartVar.nback<4){
					StartVar.nback++;
				}
				GameObject.Find("nback_display").GetComponent<TextMesh>().text=StartVar.nback.ToString();

			}
			if (this.gameObject.name.Equals ("dog")) {
				StartVar.pawchoice=0;
				this.GetComponent<AudioSource>().Play();
				if(GameObject.Find("VarHold")!=null){
					GameObject.Find("pawmodelL").GetComponent<MeshFilter>().mesh=GameObject.Find("VarHold").GetComponent<StartVar>().pawHolder[StartVar.pawchoice];
					GameObject.Find("pawmodelR").GetComponent<MeshFilter>().mesh=GameObject.Find("VarHold").GetComponent<StartVar>().pawHolder[StartVar.pawchoice];
					GameObject.Find("pawmodelL").GetComponent<MeshRenderer>().material=GameObject.Find("VarHold").GetComponent<StartVar>().pawMaterials[StartVar.pawchoice];
					GameObject.Find("pawmodelR").GetComponent<MeshRenderer>().material=GameObject.Find("VarHold").GetComponent<StartVar>().pawMaterials[StartVar.pawchoice];
				}
			}
			if (this.gameObject.name.Equals ("cat")) {
				StartVar.pawchoice=1;
				this.GetComponent<AudioSource>().Play();
				if(GameObject.Find("VarHold")!=null){
					GameObject.Find("pawmodelL").GetComponent<MeshFilter>().mesh=GameObject.Find("VarHold").GetComponent<StartVar>().pawHolder[StartVar.pawchoice];
					GameObject.Find("pawmodelR").GetComponent<MeshFilter>().mesh=GameObject.Find("VarHold").GetComponent<StartVar>().pawHolder[StartVar.pawchoice];
					GameObject.Find("pawmodelL").GetComponent<MeshRenderer>().material=GameObject.Find("VarHold").GetComponent<StartVar>().pawMaterials[StartVar.pawchoice];
					GameObject.Find("pawmodelR").GetComponent<MeshRenderer>().material=GameObject.Find("VarHold").GetComponent<StartVar>().pawMaterials[StartVar.pawchoice];
				}
			}
			// setup_complete is carried as a static into later scenes. The Loading text goes to
			// the Text object that StartVar clears after the load.
			if (this.gameObject.name.Equals ("go")) {
				StartVar.setup_complete=true;
				if(GameObject.Find("VarHold")!=null){
					GameObject.Find("Text").GetComponent<Text>().text = "Loading...";
				}
				Application.LoadLevel ("setupb");
			}
			anim.SetTrigger ("press");
		} 
	}
}
