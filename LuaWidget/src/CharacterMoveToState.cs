/*
 * Walks the character straight toward the world position in parameter DestPosition, re-aiming each
 * frame. It finishes within 0.2 times the controller's x scale of that point, and Exit then pushes
 * "Idle".
 */
using UnityEngine;
//移动到哪里,返回到刚刚状态
public class CharacterMoveToState : ISMState<CharacterBehavior>
{
	public enum EParamName
	{
		DestPosition
	}
	public Vector3 mDestPosition;
	public CharacterMoveToState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
		base(name, entity, parentISM, priority, "Exclusive")
	{
	}
	public override bool Enter()
	{
		Vector3 target = (Vector3)GetParam((int)EParamName.DestPosition);
		mDestPosition = target;
		return base.Enter();
	}
	public override void Execute()
	{
		// The direction is recomputed from the current position each frame, and it is normalized
		// so Move gets only a heading. At the exact target the zero vector stays zero.
		Vector3 direction = mDestPosition - mEntity.ControllerBehavior.mController.gameObject.transform.position;
		mEntity.ControllerBehavior.mController.Move(direction.normalized, true);
		base.Execute();
	}
	public override void Exit()
	{
		//停止行动,进入待机
		mParentISM.Push("Idle");
		base.Exit();
	}
	protected override bool IsOver()
	{
		return MoveTowardsTarget();
	}

	private bool MoveTowardsTarget()
	{
		// The threshold scales with lossyScale.x: at scale 1 the state stops within 0.2 units, and
		// at scale 5 within 1 unit. Distance includes height, so a vertical gap also counts.
		float _Scale = mEntity.ControllerBehavior.mController.gameObject.transform.lossyScale.x;
		if (Vector3.Distance(mDestPosition, mEntity.ControllerBehavior.mController.gameObject.transform.position) >
			_Scale * 0.2f) return false;
		return true;
	}
}
