/*
 * Holds a named joystick's axis and value and converts the axis to an angle.
 */
using UnityEngine;

public class MovingJoystick
{
	public string joystickName;
	public Vector2 joystickAxis = Vector2.zero;
	public Vector2 joystickValue = Vector2.zero;

	public float Axis2Angle(bool inDegree = true)
	{
		// Atan2(x, y) measures from +y toward +x: axis (0,1) gives 0 and (1,0) gives 90 degrees,
		// using degrees per radian.
		float num = Mathf.Atan2(this.joystickAxis.x, this.joystickAxis.y);
		if (inDegree)
		{
			return num * 57.29578f;
		}
		return num;
	}
}
