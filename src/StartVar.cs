/*
 * Keeps the choices made in the menus in static fields so they outlive scene loads, and keeps its
 * own object alive across loads too. W steps through the scenes in a fixed loop and pauses or
 * resumes this object's AudioSource. After each load, OnLevelWasLoaded fits the new scene to the
 * choices by build index: it removes paw objects, shows the song's difficulty text, or hands the
 * chosen song, paw mesh and paw material to the tracker and paw models.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartVar : MonoBehaviour {

	public static int difficultylevel=2;
	public static int songselect=1;
	public static int pawchoice;
	public Mesh[] pawHolder;
	public string[] songDiff;
	public Material[] pawMaterials;
	public AudioClip[] songs;
	public GameObject[] hirearchy;
	public int loadCount;
	public static bool setup_complete;
	public static int nback = 2;
	public static int audioselection;
	// Use this for initialization
	void Start () {
	

	}
	
	void Awake() {
		// Without this, the object, its AudioSource and the songs, pawHolder and pawMaterials
		// arrays would be gone after the first load.
		GameObject.DontDestroyOnLoad(gameObject);
		
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.W)) {
			GameObject.Find("Text").GetComponent<Text>().text = "Loading...";
			loadCount++;
			if(Application.loadedLevelName=="LRTest"||Application.loadedLevelName=="startup"){
				Application.LoadLevel("setup");
				this.GetComponent<AudioSource>().UnPause();
			}
			else if(Application.loadedLevelName=="setup"){
				Application.LoadLevel("setupb");
			}
			else if(Application.loadedLevelName=="setupb"){
				Application.LoadLevel("LRTest");
				this.GetComponent<AudioSource>().Pause();
			}
		}
	}

	void OnLevelWasLoaded(int Level){
		GameObject.Find ("Text").GetComponent<Text> ().text = string.Empty;

		if (Level == 1) {
			Destroy(GameObject.Find("pawL"));
			Destroy(GameObject.Find("pawR"));
			GameObject.Find("difficulty").GetComponent<TextMesh>().text=songDiff[songselect];
		}
		if (Level == 2) {
			Destroy(GameObject.Find("pawSetL"));
			Destroy(GameObject.Find("pawSetR"));
		}
		if (Level == 3) {
			// songselect indexes both songs and songDiff, and pawchoice indexes both pawHolder and
			// pawMaterials, so each array needs an entry for every choice the menu can set; for
			// example, songselect 1 picks songs[1].
			GameObject.Find("tracker").GetComponent<BasicController>().audioClip=GetComponent<StartVar>().songs[songselect];
			GameObject.Find("pawmodelL").GetComponent<MeshFilter>().mesh=GetComponent<StartVar>().pawHolder[pawchoice];
			GameObject.Find("pawmodelR").GetComponent<MeshFilter>().mesh=GetComponent<StartVar>().pawHolder[pawchoice];
			
			GameObject.Find("pawmodelL").GetComponent<MeshRenderer>().material=GameObject.Find("VarHold").GetComponent<StartVar>().pawMaterials[pawchoice];
			GameObject.Find("pawmodelR").GetComponent<MeshRenderer>().material=GameObject.Find("VarHold").GetComponent<StartVar>().pawMaterials[pawchoice];
		}
	}
}
