/*
 * A serializable group of sun settings: three floats, plus a fog color that defaults to blue.
 */
using UnityEngine;
using System;

[Serializable]
public class SunParameters
{
    public float LightIntensity = 0.75f;
    public float Falloff = 1.25f;
    public float Coloring = 0.25f;
    public Color FogColor = Color.blue;
}
