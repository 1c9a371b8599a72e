using UnityEngine;

public class GUI_buttons : MonoBehaviour {

	public Material[] mats;

	// Use this for initialization
	void Start () {
		// Shows the n-back level chosen in setup.
		GameObject.Find("nback_display").GetComponent<TextMesh>().text=StartVar.nback.ToString();
	}

	void OnGUI(){
	}

	// Update is called once per frame
	void Update () {

	}
}
