/*
 * Turns the object around the world's vertical axis through the origin while the left or right
 * arrow key is held, and keeps it facing the origin.
 */
using UnityEngine;

public class CameraOrbit : MonoBehaviour
{
	public float speed = 100.0f;


	void Update()
	{
		float x = 0;

		if (Input.GetKey(KeyCode.LeftArrow))
		{
			x -= 1;
		}

		if (Input.GetKey(KeyCode.RightArrow))
		{
			x += 1;
		}

		Vector3 p = transform.position;
		// Rotating the position vector about Vector3.up moves the object along a circle around the
		// origin. Holding both arrows cancels out (x = 0), and speed is in degrees per second.
		p = Quaternion.AngleAxis(x * speed * Time.deltaTime, Vector3.up) * p;
		transform.position = p;
		transform.LookAt(Vector3.zero);
	}
}
