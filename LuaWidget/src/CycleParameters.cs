/*
 * A serializable group of position and time settings, where latitude and longitude default to
 * zero.
 */
using UnityEngine;
using System;

[Serializable]
public class CycleParameters
{
    public float Latitude;
    public float Longitude;
    public float TimeOfDay = 12.0f;
    public float JulianDate = 180.0f;
}
