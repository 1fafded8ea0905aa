/*
 * A serializable group of moon settings, where Phase starts at zero and both colors have preset
 * defaults.
 */
using UnityEngine;
using System;

[Serializable]
public class MoonParameters
{
    public float Phase = 0.0F;
    public float LightIntensity = 0.05f;
    public Color LightColor = Color.blue;
    public Color HaloColor = Color.black;
}
