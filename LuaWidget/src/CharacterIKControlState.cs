/*
 * Lets the player pose the character by touch. On finger-down, a raycast against the
 * CharacterReaction layer picks a body part; dragging then moves that part's effector transform to
 * the point 2 units in front of the camera under the finger. A miss enables look-at IK instead,
 * and the point is passed to LookAt only while the "Base Layer.Actions.Idle" body state plays.
 * Each Execute turns the character horizontally toward the camera. Enter locks the camera and
 * registers five gesture handlers; Exit unregisters them and turns both IKs off.
 */
using UnityEngine;

public class CharacterIKControlState : ISMISMState<CharacterBehavior>
{
	//是否按住拖拽选中
	private bool isIKDrag = false;
	//选中的目标
	private Transform selectEffector;
	private int dragFingerIndex = -1;
	//用于实时转换和记录的点
	private Vector3 screenPos = Vector3.zero;
	/// <summary>
	/// Distance from the camera, in world units, at which screen points are placed by
	/// ScreenToWorldPoint.
	/// </summary>
	private float dis = 2f;
	public CharacterIKControlState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
		base(name, entity, parentISM, priority, "Exclusive")
	{
	}
	public override bool Enter()
	{
		GetEntity().ControllerBehavior.PlayCommon();
		MonoSingleton<CameraManager>.Instance.ToLockMode();

		GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnDragEvent(OnDrag);

		GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnTapEvent(OnTap);
		GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnDoubleEvent(OnDoubleTap);
		GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnFingerDownEvent(OnFingerDown);
		GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnFingerUpEvent(OnFingerUp);
		return base.Enter();
	}

	public override void Execute()
	{
		//计算出人物的朝向
		Vector3 _Dir = MonoSingleton<CameraManager>.Instance.mCurrentCamera.transform.position - mEntity.mCharacterObject.transform.position;

		// Projecting onto the horizontal plane drops the height difference, so the turn is only
		// about the vertical axis. If the camera is straight above, the result is zero and
		// Normalize leaves a zero vector.
		_Dir = Vector3.ProjectOnPlane(_Dir, Vector3.up);

		_Dir.Normalize();
		mEntity.ControllerBehavior.mController.Turn(_Dir, true);
		base.Execute();
	}

	public override void Exit()
	{
		if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
		{
			GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnDragEvent(OnDrag);
			GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnTapEvent(OnTap);
			GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnDoubleEvent(OnDoubleTap);
			GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnFingerDownEvent(OnFingerDown);
			GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnFingerUpEvent(OnFingerUp);
		}
		GetEntity().EnableLookAtIK(false);
		GetEntity().EnableBodyIK(false);
		base.Exit();
	}

	private void CalculateIKOnce(float x, float y)
	{
		screenPos.x = x;
		screenPos.y = y;
		// For ScreenToWorldPoint, z is the distance in front of the camera, so the result lies dis
		// units away along the ray through the finger.
		screenPos.z = dis;
		if (isIKDrag)
		{//只会在拖拽的时候判断(不用管遮挡...)
			Vector3 _Destination = MonoSingleton<CameraManager>.Instance.mCurrentCamera.ScreenToWorldPoint(screenPos);
			// The Unity object check also skips an effector that has been destroyed.
			if (selectEffector)
			{
				selectEffector.position = _Destination;
			}
		}
		else if (GetEntity().ControllerBehavior.GetCurrentBodyState().IsName("Base Layer.Actions.Idle"))
		{
			Vector3 _Destination = MonoSingleton<CameraManager>.Instance.mCurrentCamera.ScreenToWorldPoint(screenPos);
			mEntity.LookAt(_Destination);
		}
	}

	private void OnDrag(DragGesture gesture)
	{
		FingerGestures.Finger f = gesture.Fingers[0];
		// Only the Updated phase moves anything; other phases are just logged.
		if ((gesture.Phase == ContinuousGesturePhase.Updated))
		{
			CalculateIKOnce(gesture.LastPos.x, gesture.LastPos.y);
		}
		else
		{
			Debug.Log(gesture.Phase);
		}
	}

	private void OnTap(TapGesture gesture)
	{
	}
	private void OnDoubleTap(TapGesture gesture)
	{
	}

	protected override void MakeISM()
	{
	}
	private void OnFingerDown(FingerDownEvent e)
	{
		RaycastHit _HitInfo = new RaycastHit();
		LayerMask _Mask = LayerMask.GetMask(new string[] { "CharacterReaction" });
		Camera _Camera = MonoSingleton<CameraManager>.Instance.mCurrentCamera;
		// The ray has no length limit and hits only colliders on the CharacterReaction layer.
		bool _IsFound = Physics.Raycast(_Camera.ScreenPointToRay(Input.mousePosition), out _HitInfo, float.PositiveInfinity, _Mask);
		if (_IsFound == true)
		{
			isIKDrag = true;
			CharacterReactionPart _Reaction = _HitInfo.collider.gameObject.GetComponent<CharacterReactionPart>();
			// A hit collider without CharacterReactionPart still sets isIKDrag, but it leaves
			// selectEffector and both IK flags as they were.
			if (_Reaction != null)
			{
				selectEffector = _Reaction.EffectorEntity;
				// With no effector, both IKs are turned off and the drag has nothing to move.
				if (selectEffector == null)
				{
					GetEntity().EnableBodyIK(false);
					GetEntity().EnableLookAtIK(false);
				}
				else
				{
					GetEntity().EnableBodyIK(true);
					GetEntity().EnableLookAtIK(false);
				}
			}
		}
		else
		{
			GetEntity().EnableBodyIK(false);
			GetEntity().EnableLookAtIK(true);
			isIKDrag = false;
		}
		// Applies the press position at once, so the effector or gaze moves to the finger before
		// any drag update.
		CalculateIKOnce(e.Position.x, e.Position.y);
	}
	private void OnFingerUp(FingerUpEvent e)
	{
		// Release clears the selection and turns both IKs off; nothing eases the effector back.
		isIKDrag = false;
		selectEffector = null;
		GetEntity().EnableBodyIK(false);
		GetEntity().EnableLookAtIK(false);
	}
}
