/*
 * Runs in the "Parallel1" slot and eases the look-at IK target toward a stored position each
 * frame. Enter turns look-at IK on and takes the first position from ResetLookAtPositionFront.
 * SetLookAtTarget replaces the stored position later.
 */
using UnityEngine;
using RootMotion.FinalIK;
public class IKSmoothState : ISMState<CharacterBehavior>
{
	private UnityEngine.Vector3 orgPos;
	private UnityEngine.Quaternion orgRot;
	private LookAtIK _LookatIK;
	private FullBodyBipedIK _BodyIK;
	private Vector3 _TargetLookatPosition = new Vector3();

	public IKSmoothState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
		base(name, entity, parentISM, priority, "Parallel1")
	{
	}
	public override bool Enter()
	{
		_BodyIK = GetEntity().GetComponentInChildren<FullBodyBipedIK>();
		_LookatIK = GetEntity().GetComponentInChildren<LookAtIK>();
		GetEntity().EnableLookAtIK(true);
		_TargetLookatPosition = GetEntity().ResetLookAtPositionFront();
		return base.Enter();
	}

	public override void Execute()
	{
		// The Unity object check skips the ease when no LookAtIK was found or it has been
		// destroyed.
		if (_LookatIK)
		{
			// t = deltaTime × 10 closes about 17% of the gap per frame at 60 fps. At deltaTime of
			// 0.1 or more, Lerp clamps t to 1 and the target jumps straight there.
			_LookatIK.solver.target.transform.position = 
				Vector3.Lerp(_LookatIK.solver.target.transform.position, 
				_TargetLookatPosition
				, Time.deltaTime * 10f);
		}
		base.Execute();
	}

	public override void Exit()
	{
		base.Exit();
	}

	public void SetLookAtTarget(Vector3 pos)
	{
		_TargetLookatPosition = pos;
	}
}
