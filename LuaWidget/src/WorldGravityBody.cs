/*
 * Rigidbody that switches off built-in gravity and is pulled by its assigned attractor each
 * physics step.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class WorldGravityBody : MonoBehaviour
{
	public WorldGravityAttractor attractor;
    public int grounded;


void Start()
{
	GetComponent<Rigidbody>().WakeUp();
	GetComponent<Rigidbody>().useGravity = false;
}

void OnCollisionEnter(Collision c)
{
    // Counts current contacts; the attractor treats any positive count as grounded.
    grounded++;
}

void OnCollisionExit(Collision c)
{
    if (grounded > 0)
        grounded--;
}

void FixedUpdate()
{
	if (attractor)
		attractor.Attract(this);
	}
}
