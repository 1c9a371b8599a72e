/*
 * Counts detected beats on the Text of the same object and logs each one, and draws every spectrum
 * it receives as debug lines; Start registers this object so the AudioProcessor calls it back.
 */
using UnityEngine;
using UnityEngine.UI;

public class Example : MonoBehaviour, AudioProcessor.AudioCallbacks
{
	public Text t;
	public int a;

	// Use this for initialization
	void Start ()
	{
		t = this.GetComponent<Text> ();
	
		AudioProcessor audioProcessor = GetComponent<AudioProcessor> ();
		audioProcessor.addAudioCallback (this);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	#region implemented abstract members of AudioCallbacks

	public void onOnbeatDetected ()
	{
		this.a++;
		t.text=a.ToString ()		;
		Debug.Log ("Beat!!!");

	}

	public void onSpectrum (float[] spectrum)
	{
		// Bin i becomes a vertical line at x = i whose height is that bin's value.
		for (int i = 0; i < spectrum.Length; ++i) {
			Vector3 start = new Vector3 (i, 0, 0);
			Vector3 end = new Vector3 (i, spectrum [i], 0);
			Debug.DrawLine(start,end);
		}
	}

	#endregion
}
