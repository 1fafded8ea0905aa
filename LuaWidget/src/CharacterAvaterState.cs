/*
 * Hosts an inner machine holding LookCameraState, which first turns the character toward the
 * current camera and then keeps its orientation and look-at target on that camera. On Enter the
 * outer state turns both IKs off, plays the common animation, clears BaseLogic's delegates and
 * registers a tap handler that calls ChangeRotateCamDir on AvatarLogic. Exit unregisters that
 * handler only if BaseLogic still exists. MoveTo pushes a parameterised MoveTo state onto the
 * inner machine.
 */
using UnityEngine;
using RootMotion.FinalIK;

public class CharacterAvaterState : ISMISMState<CharacterBehavior>
{

	public class LookCameraState : ISMState<CharacterBehavior>
	{
		private bool IsTurning = false;
		private Vector3 _TurningTargetDir = Vector3.forward;
		public float AlertDistance = 0.0f;
		public enum ENUM_DIRECTION
		{
			EDIR_LF = 0,
			EDIR_RF = 1,
			EDIR_LB = 2,
			EDIR_RB = 3,
		}

		private Vector3 _NormalGround = Vector3.up;
		LookAtIK _LookatIK;
		public LookCameraState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
			base(name, entity, parentISM, priority, "Exclusive")
		{
		}
		public override bool Enter()
		{
			IsTurning = true;
			_NormalGround = Vector3.up;
			GetEntity().EnableBodyIK(false);
			GetEntity().EnableLookAtIK(true);
			_LookatIK = GetEntity().GetComponentInChildren<LookAtIK>();
			// Places the look-at target on the camera at once, so it already points there before
			// the first Execute moves it.
			_LookatIK.solver.target.transform.position = MonoSingleton<CameraManager>.Instance.mCurrentCamera.gameObject.transform.position;
			return base.Enter();
		}

		public override void Execute()
		{
			_LookatIK.solver.target.transform.position = MonoSingleton<CameraManager>.Instance.mCurrentCamera.gameObject.transform.position;
			// While IsTurning, Turning rotates the body toward the camera; after the turn
			// completes, CalculateOrientation takes over each frame.
			if (IsTurning)
			{
				Turning();
			}
			else
			{
				mEntity.CalculateOrientation(MonoSingleton<CameraManager>.Instance.mCurrentCamera.transform);
			}

			base.Execute();
		}

		public override void Exit()
		{
			GetEntity().EnableBodyIK(false);
			GetEntity().EnableLookAtIK(false);
			base.Exit();
			mParentISM.Push("Idle");
		}

		public void Turning()
		{
			Vector3 _TurnDir = mEntity.GetDir(MonoSingleton<CameraManager>.Instance.mCurrentCamera.transform);

			mEntity.ControllerBehavior.mController.Turn(_TurnDir, true);
			// For unit vectors the dot product is the cosine of the angle between them, so 0.99
			// means within about 8 degrees (cos 8° ≈ 0.990).
			float _CurrentAngle = Vector3.Dot(_TurnDir, mEntity.mCharacterObject.transform.forward);
			if (_CurrentAngle > 0.99f)
			{
				//完成转向
				IsTurning = false;
				mEntity.ControllerBehavior.mController.StopTurn();
			}
		}
	}

	public CharacterAvaterState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
	base(name, entity, parentISM, priority, "Exclusive")
	{
	}
	public override bool Enter()
	{
		GetEntity().EnableLookAtIK(false);
		GetEntity().EnableBodyIK(false);
		GetEntity().ControllerBehavior.PlayCommon();
		GameStateController.Instance.GetLogicInstance<BaseLogic>().ClearDelegate();
		GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnTapEvent(OnTap);

		return base.Enter();
	}
	public override void Execute()
	{
		base.Execute();
	}

	public override void Exit()
	{
		if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
		{
			GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnTapEvent(OnTap);
		}

		base.Exit();
	}

	public override void ReInit()
	{
		base.ReInit();
	}
	public void MoveTo(Vector3 target)
	{
		// If the inner machine has none of these three state names, the call is ignored.
		if (mISM.ContainsState("Idle") || mISM.ContainsState("MoveTo") || mISM.ContainsState("Patrol"))
		{
			string _Name = "MoveTo";
			CharacterMoveToState _State = mISM.GetFromDic<CharacterMoveToState>(_Name);
			// The target goes into the DestPosition slot that CharacterMoveToState.Enter reads.
			_State.SetParam((int)CharacterMoveToState.EParamName.DestPosition, target);
			mISM.Push(_State);
		}
	}
	private void OnTap(TapGesture gesture)
	{
		AvatarLogic _AvatarLogic = GameStateController.Instance.GetLogicInstance<AvatarLogic>();
		if (_AvatarLogic != null)
		{
			_AvatarLogic.ChangeRotateCamDir();
		}
	}
	protected override void MakeISM()
	{
		// Builds the inner machine that the base class runs, with LookCameraState as its only and
		// starting state.
		mISM = new ISMStateMachine<CharacterBehavior>(GetEntity());
		mISM.CreateAndAdd<LookCameraState>("LookCameraState", GetEntity());
		mISM.Push("LookCameraState");
	}
}
