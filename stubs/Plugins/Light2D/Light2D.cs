// Stand-in for the 2D Dynamic Lights asset's Light2D: holds the light's radius and cone; nothing is drawn.
using UnityEngine;

/// <summary>A 2D light cone.</summary>
public class Light2D : MonoBehaviour
{
    public float LightRadius;
    public float LightConeAngle;
    public float LightConeStart;
}
