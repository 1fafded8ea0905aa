/*
 * Spins the object from Start with one torque push and no angular drag.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class SceneTravelBehavior : MonoBehaviour
{
	Rigidbody _Rigid;

	// Use this for initialization
	void Start ()
	{
		_Rigid = GetComponent<Rigidbody>();
		_Rigid.angularDrag = 0;
		// Vector3.one*10 becomes Vector2 (10,10), giving torque (300,-300,0).
		AddRotationForce(Vector3.one * 10);
	}

	void AddRotationForce(Vector2 v)
	{
		Vector3 force = new Vector3(v.y , -v.x , 0);
		force *= 30.0f;
		_Rigid.AddTorque(force);
	}
}
