/*
 * A serializable group of daytime settings: four floats, plus a color that defaults to black.
 */
using UnityEngine;
using System;

[Serializable]
public class DayParameters
{
    public float RayleighMultiplier = 1.0F;
    public float MieMultiplier = 0.1F;
    public float Brightness = 10.0F;
    public float Haziness = 0.5F;
    public Color Color = Color.black;
}
