/*
 * Holds a single volume value, 1.0 by default, settable in the inspector.
 */
using UnityEngine;

public class Volum : MonoBehaviour {
	
	public float volum=1.0f;
}
