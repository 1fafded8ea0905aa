/*
 * Turns keyboard and mouse input into movement and click callbacks for a PC build. Update fills a
 * MovingJoystick axis from WASD each frame and passes it to On_JoystickMove, which maps it through
 * the camera into a flattened world direction for OnPCInputMoveCB. A left mouse press raycasts
 * from the mouse position and hands any hit to OnPCInputLButtonDownCB.
 */
using System;
using UnityEngine;

public class PCInput : MonoBehaviour
{
	public delegate void OnPCInputMoveDelegate(Vector3 v);

	public delegate void OnPCInputLButtonDownDelegate(RaycastHit hit);

	private Camera mCamera;
	private MovingJoystick m_MovingJoystick;
	public CharacterControllerBehavior mCharacterController;
	public PCInput.OnPCInputMoveDelegate OnPCInputMoveCB;
	public PCInput.OnPCInputLButtonDownDelegate OnPCInputLButtonDownCB;

	private void Awake()
	{
		// The component starts disabled, so Update, and in Unity also Start, wait until something
		// enables it.
		base.enabled = false;
	}

	private void Start()
	{
		GameObject gameObject = GameObject.FindGameObjectWithTag("MainCamera");
		this.mCamera = gameObject.GetComponent<Camera>();
		this.m_MovingJoystick = new MovingJoystick();
		this.m_MovingJoystick.joystickName = "JiggleControl";
	}

	private void Update()
	{
		// A is checked before D and W before S, so holding opposite keys leaves D or S in effect;
		// W+D gives (1,1).
		if (Input.GetKey(KeyCode.A))
		{
			this.m_MovingJoystick.joystickAxis.x = -1f;
		}
		if (Input.GetKey(KeyCode.W))
		{
			this.m_MovingJoystick.joystickAxis.y = 1f;
		}
		if (Input.GetKey(KeyCode.D))
		{
			this.m_MovingJoystick.joystickAxis.x = 1f;
		}
		if (Input.GetKey(KeyCode.S))
		{
			this.m_MovingJoystick.joystickAxis.y = -1f;
		}
		if (this.m_MovingJoystick.joystickAxis.sqrMagnitude > 0.0001f)
		{
			this.On_JoystickMove(this.m_MovingJoystick);
			// Resetting the axis after dispatch means movement stops as soon as keys are released.
			this.m_MovingJoystick.joystickAxis = Vector2.zero;
		}
		// GetKey repeats these calls on every frame the key is held.
		if (Input.GetKey(KeyCode.J))
		{
			this.On_JoystickAttack();
		}
		if (Input.GetKey(KeyCode.U))
		{
			this.On_JoystickSkill(1);
		}
		if (Input.GetKey(KeyCode.I))
		{
			this.On_JoystickSkill(2);
		}
		if (Input.GetMouseButtonDown(0))
		{
			this.On_MouseLeftClick();
		}
	}

	private void On_MouseLeftClick()
	{
		RaycastHit raycastHit = default(RaycastHit);
		// Uses Camera.main rather than the camera found in Start.
		bool flag = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out raycastHit);
		if (flag)
		{
			Debug.Log("Hit " + raycastHit.transform.gameObject.name);
			if (raycastHit.transform.gameObject != null)
			{
				if (this.OnPCInputLButtonDownCB != null)
				{
					this.OnPCInputLButtonDownCB(raycastHit);
				}
			}
		}
		else
		{
			Debug.Log("No hit");
		}
	}

	private void On_JoystickMove(MovingJoystick move)
	{
		if (move.joystickName == "JiggleControl" && this.mCamera != null)
		{
			// Camera-space right and up become world vectors; zeroing y flattens them to the
			// ground, so for an untilted camera W or S alone yields zero.
			Vector3 v = this.mCamera.cameraToWorldMatrix.MultiplyVector(new Vector3(move.joystickAxis.x, move.joystickAxis.y, 0f));
			v.y = 0f;
			v.Normalize();
			if (this.OnPCInputMoveCB != null)
			{
				this.OnPCInputMoveCB(v);
			}
		}
	}

	private void On_JoystickAttack()
	{
	}

	private void On_JoystickSkill(int ID)
	{
	}
}
