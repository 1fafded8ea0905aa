/*
 * Drag-driven IK posing of one body part, or of the gaze when ReactionPart is null, followed by an
 * eased return to a rest pose. ReactionPart must be set before Enter, which reads it to record
 * either the effector bone's pose or a look target 2 units ahead of the head. During Updated drag
 * phases the part's target, or the gaze while idle, follows the finger's point 2 units in front of
 * the camera. Finger-up starts easing back, and reaching the rest pose pushes "Idle".
 */
using UnityEngine;
using RootMotion.FinalIK;
public class IKControlState : ISMState<CharacterBehavior>
{
	public Vector2 ScreenStartPoint = new Vector2(0, 0);//开始点击的坐标
	public CharacterReactionPart ReactionPart = null;

	private UnityEngine.Vector3 orgPos;
	private UnityEngine.Quaternion orgRot;
	private UnityEngine.Transform effectorEntity;

	private bool isBacking = false;
	private float backspeed = 3f;
	private int dragFingerIndex = -1;
	//用于实时转换和记录的点
	private Vector3 screenPos = Vector3.zero;
	private float lookdis = 2f;

	public IKControlState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
	base(name, entity, parentISM, priority, "Exclusive")
	{
	}
	public override bool Enter()
	{
		isBacking = false;
		mEntity.ControllerBehavior.PlayCommon();
		GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnDragEvent(OnDrag);
		GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnFingerUpEvent(OnFingerUp);

		if (ReactionPart != null)
		{
			FullBodyBipedIK _BodyIK = GetEntity().GetComponentInChildren<FullBodyBipedIK>();
			IKEffector _Effector = _BodyIK.solver.GetEffector(ReactionPart.EffectorType);
			// The rest pose is the bone's pose at Enter, so easing back brings the target to where
			// the animated bone was then.
			orgPos = _Effector.bone.position;
			orgRot = _Effector.bone.rotation;
			effectorEntity = _Effector.target;
		}
		else
		{
			LookAtIK _LookAtIK = GetEntity().GetComponentInChildren<LookAtIK>();
			//把关注的位置设置为头部的高度
			Vector3 _OrgPos = _LookAtIK.solver.head.transform.position;
			_LookAtIK.solver.target.transform.position = _OrgPos;
			// Translate defaults to Space.Self, so the 2-unit offset is along the target
			// transform's own forward axis.
			_LookAtIK.solver.target.transform.Translate(new Vector3(0f, 0f, lookdis));
			orgPos = _LookAtIK.solver.target.transform.position;
		}
		return base.Enter();
	}

	public override void Execute()
	{
		if (isBacking)
		{
			if (effectorEntity != null) //部位
			{
				// Lerp with t = deltaTime × 3 gives an exponential ease: at 60 fps each frame
				// closes about 5% of the remaining gap (0.0167 × 3 ≈ 0.05).
				effectorEntity.position = Vector3.Lerp(effectorEntity.position, orgPos, Time.deltaTime * backspeed);
				effectorEntity.rotation = Quaternion.Slerp(effectorEntity.rotation, orgRot, Time.deltaTime * backspeed);

				float distance = Vector3.Distance(effectorEntity.position, orgPos);

				float distanceRot = Quaternion.Dot(effectorEntity.rotation, orgRot);

				// The absolute dot is used because q and -q are the same rotation; 0.99 and 0.01
				// units count as arrived.
				if (distance < 0.01f && Mathf.Abs(distanceRot) > 0.99f)
				{
					mParentISM.Push("Idle");
				}
			}
			else
			{
				LookAtIK _LookAtIK = GetEntity().GetComponentInChildren<LookAtIK>();

				_LookAtIK.solver.target.position = Vector3.Lerp(_LookAtIK.solver.target.position, orgPos
					, Time.deltaTime * backspeed);
				float distance = Vector3.Distance(_LookAtIK.solver.target.position, orgPos);
				if (distance < 0.01f)
				{
					mParentISM.Push("Idle");
				}
			}
		}

		base.Execute();
	}

	public override void Exit()
	{
		GetEntity().EnableBodyIK(false);
		GetEntity().EnableLookAtIK(false);

		if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
		{
			GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnDragEvent(OnDrag);
			GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnFingerUpEvent(OnFingerUp);
		}
		// Clearing ReactionPart means the next Enter uses the gaze path unless a caller sets it
		// again.
		effectorEntity = null;
		ReactionPart = null;
		base.Exit();
		mParentISM.Push("Idle");
	}


	private void CalculateIKOnce(float x, float y)
	{
		screenPos.x = x;
		screenPos.y = y;
		screenPos.z = lookdis;

		Vector3 worldpos = MonoSingleton<CameraManager>.Instance.mCurrentCamera.ScreenToWorldPoint(screenPos);

		// The Unity object check also treats a destroyed target as absent.
		if (effectorEntity) //部位
		{
			effectorEntity.position = worldpos;
		}
		else if (GetEntity().ControllerBehavior.GetCurrentBodyState().IsName("Base Layer.Actions.Idle"))
		{
			mEntity.LookAt(worldpos);
		}
	}

	private void OnDrag(DragGesture gesture)
	{
		// Any drag event cancels a return in progress.
		isBacking = false;
		FingerGestures.Finger f = gesture.Fingers[0];
		if ((gesture.Phase == ContinuousGesturePhase.Updated))
		{
			// On each update, body IK is on for a part and look-at IK is on for the gaze, never
			// both.
			GetEntity().EnableBodyIK(ReactionPart != null);
			GetEntity().EnableLookAtIK(ReactionPart == null);
			CalculateIKOnce(gesture.LastPos.x, gesture.LastPos.y);
		}
		else
		{
			Debug.Log(gesture.Phase);
		}
	}
	private void OnFingerUp(FingerUpEvent e)
	{
		isBacking = true;//start back
	}
}
