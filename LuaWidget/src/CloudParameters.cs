/*
 * Groups the cloud settings as public floats with defaults, and [Serializable] lets Unity store
 * them as one nested field.
 */
using UnityEngine;
using System;

[Serializable]
public class CloudParameters
{
    public float Tone = 1.5F;
    public float Shading = 0.5F;
    public float Density = 1.0F;
    public float Sharpness = 1.0F;
    public float Speed1 = 0.5F;
    public float Speed2 = 1.0F;
    public float Scale1 = 3.0F;
    public float Scale2 = 7.0F;
}
