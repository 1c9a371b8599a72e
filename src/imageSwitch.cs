using UnityEngine;

/// <summary>
/// Keeps a timer and a starting sprite index. The switching is empty.
/// </summary>
public class imageSwitch : MonoBehaviour {
	public Sprite[] images;
	public float time;
	public int spriteTrack=0;
	// Use this for initialization
	void Start () {
		setImage (spriteTrack);
	}
	
	// Update is called once per frame
	void Update () {
		time=time+Time.deltaTime;
		if(time>3f){
		}	
	}
	
	void setImage(int spriteTrack){
	}
}
