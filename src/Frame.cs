/*
 * Holds six float values and one integer rank per frame as a serializable struct with no methods.
 */
using System;
using UnityEngine;

[Serializable]
public struct Frame
{
    public float magnitude;

    public float magnitudeSmooth;

    public float flux;

    public float threshold;

    public float onset;

    public int onsetRank;

    public float troughAvg;
}
