using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows images on its UI Image in turn, the next every 3 s, back to the first after the last.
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
			time=0;
			spriteTrack=(spriteTrack+1)%images.Length;
			setImage(spriteTrack);
		}	
	}
	
	void setImage(int spriteTrack){
		GetComponent<Image>().sprite=images[spriteTrack];
	}
}
