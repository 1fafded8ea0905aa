/*
 * Walks the character to a point offset from where it stands. Parameter 1 must unbox to a Vector3,
 * whose x shifts the local x and whose y shifts the local z. Like the move-to state, it finishes
 * within 0.2 times the controller's x scale of that point and then pushes "Idle".
 */
using UnityEngine;
public class CharacterPatrolState : ISMState<CharacterBehavior>
{

	public Vector3 mDestPosition;
	public CharacterPatrolState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
		base(name, entity, parentISM, priority, "Exclusive")
	{
	}
	public override bool Enter()
	{
		Vector3 target = (Vector3)GetParam(1);
		Vector3 _Point = mEntity.ControllerBehavior.mController.gameObject.transform.localPosition;
		_Point.x += target.x;
		_Point.z += target.y;
		// Example: local position (1, 0, 2) with parameter (3, 4, 0) gives (4, 0, 6). That point
		// is turned into world space through the ControllerBehavior object's transform, not the
		// controller's own transform.
		mDestPosition = mEntity.ControllerBehavior.gameObject.transform.TransformPoint(_Point);
		return base.Enter();
	}
	public override void Execute()
	{
		Vector3 direction = mDestPosition - mEntity.ControllerBehavior.mController.gameObject.transform.position;
		mEntity.ControllerBehavior.mController.Move(direction.normalized, true);
		base.Execute();
	}
	public override void Exit()
	{
		mParentISM.Push("Idle");
		base.Exit();
	}
	protected override bool IsOver()
	{
		return MoveTowardsTarget();
	}

	private bool MoveTowardsTarget()
	{
		float _Scale = mEntity.ControllerBehavior.mController.gameObject.transform.lossyScale.x;
		// Same scale-relative arrival test as the move-to state: 0.2 units at scale 1.
		if (Vector3.Distance(mDestPosition, mEntity.ControllerBehavior.mController.gameObject.transform.position) >
			_Scale * 0.2f) return false;
		return true;
	}
}
