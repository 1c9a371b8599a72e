// Stand-in for the RhythmTool package, which no registry serves; written from its callers here.
// NewSong finds the onsets of a clip's low band, one Frame for each block of frameSpacing
// samples, then sends OnReadyToPlay; Play plays the clip from its start on this object's
// AudioSource, and currentFrame is the frame at the play position.
using System;
using UnityEngine;

public class RhythmTool : MonoBehaviour {
	public int frameSpacing = 512;
	public float lowBand = 300;
	public Frame[] low;
	AudioSource source;

	public int currentFrame {
		get { return source.timeSamples / frameSpacing; }
	}

	public void NewSong (AudioClip clip) {
		source = GetComponent<AudioSource> ();
		source.clip = clip;
		float[] data = new float [clip.samples * clip.channels];
		clip.GetData (data, 0);
		low = new Frame [clip.samples / frameSpacing];
		double[] block = new double [frameSpacing];
		for (int i = 0; i < low.Length; i++) {
			for (int j = 0; j < frameSpacing; j++) {
				block [j] = data [(i * frameSpacing + j) * clip.channels];
			}
			double[] spectrum = FftSharp.FFT.Magnitude (FftSharp.FFT.Forward (block));
			for (int bin = 1; bin * clip.frequency < lowBand * frameSpacing; bin++) {
				low [i].magnitude += (float) spectrum [bin];
			}
			if (i > 0) {
				low [i].flux = Math.Max (0, low [i].magnitude - low [i - 1].magnitude);
			}
		}
		// An onset is a peak of the flux above one and a half times its mean over the 21 frames around.
		for (int i = 0; i < low.Length; i++) {
			int from = Math.Max (0, i - 10), to = Math.Min (low.Length, i + 11);
			for (int j = from; j < to; j++) {
				low [i].threshold += low [j].flux * 1.5f / (to - from);
			}
			bool peak = (i == 0 || low [i].flux > low [i - 1].flux) && (i + 1 == low.Length || low [i].flux >= low [i + 1].flux);
			if (peak && low [i].flux > low [i].threshold) {
				low [i].onset = low [i].flux - low [i].threshold;
			}
		}
		gameObject.SendMessage ("OnReadyToPlay");
	}

	public void Play () {
		source.Play ();
	}
}
