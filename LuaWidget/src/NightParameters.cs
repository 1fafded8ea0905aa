/*
 * A serializable group of night settings, where CloudColor defaults to fully transparent and the
 * other two colors to black.
 */
using UnityEngine;
using System;

[Serializable]
public class NightParameters
{
    public float Haziness = 0.5F;
    public Color Color = Color.black;
    public Color HazeColor = Color.black;
    public Color CloudColor = Color.clear;
}
