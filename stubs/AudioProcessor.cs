// Stand-in for the AudioProcessor beat-detection script, which no registry serves; written from
// its caller Example. Each frame it takes the samples that its object's AudioSource is playing,
// hands their spectrum to the callbacks, and reports a beat when their energy rises well above
// its recent average.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AudioProcessor : MonoBehaviour {
	public interface AudioCallbacks {
		void onOnbeatDetected ();
		void onSpectrum (float[] spectrum);
	}

	public int bufferSize = 256;
	public float sensitivity = 3;
	List<AudioCallbacks> callbacks = new List<AudioCallbacks> ();
	AudioSource source;
	float average;
	bool onBeat;

	public void addAudioCallback (AudioCallbacks callback) {
		callbacks.Add (callback);
	}

	void Start () {
		source = GetComponent<AudioSource> ();
	}

	void Update () {
		if (!source.isPlaying) {
			return;
		}
		float[] samples = new float [bufferSize];
		source.clip.GetData (samples, Math.Max (0, source.timeSamples - bufferSize));
		double[] spectrum = FftSharp.FFT.Magnitude (FftSharp.FFT.Forward (Array.ConvertAll (samples, s => (double) s)));
		float energy = 0;
		foreach (float s in samples) {
			energy += s * s;
		}
		bool beat = energy > average * sensitivity;
		foreach (AudioCallbacks c in callbacks) {
			c.onSpectrum (Array.ConvertAll (spectrum, m => (float) m));
			if (beat && !onBeat) {
				c.onOnbeatDetected ();
			}
		}
		onBeat = beat;
		average = average * 0.9f + energy * 0.1f;
	}
}
