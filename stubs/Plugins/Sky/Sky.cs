// Stand-in for the Time of Day sky dome's Sky component: the dome object that follows the camera; nothing is drawn.
using UnityEngine;

/// <summary>Sky dome.</summary>
public class Sky : MonoBehaviour { }
