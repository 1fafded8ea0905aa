using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class SceneMapBehavior : MonoBehaviour
{
	Rigidbody _Rigid;

	// Use this for initialization
	void Start ()
	{
		_Rigid = GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Heavy drag while the mouse or touch is held lets a drag stop the spin quickly; light
		// drag on release lets the map coast.
		if(Input.GetMouseButton(0))
		{
			_Rigid.angularDrag = 10.0f;
		}
		else
		{
			_Rigid.angularDrag = 0.1f;
		}
	}

	public void AddRotationForce(Vector2 v)
	{
		// Swapping the axes turns a 2D drag into a spin: horizontal drag spins around Y, vertical
		// drag spins around X. For example (1, 0) gives torque (0, -30, 0).
		Vector3 force = new Vector3(v.y , -v.x , 0);
		force *= 30.0f;
		_Rigid.AddTorque(force);
	}
}
