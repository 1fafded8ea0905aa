/*
 * Exclusive resting state: Enter plays the common animation and calls Idle on the controller.
 * Execute and Exit only defer to the base class.
 */
using UnityEngine;
using RootMotion.FinalIK;
public class CharacterIdleState : ISMState<CharacterBehavior>
{
	LookAtIK _LookatIK;
	public CharacterIdleState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
		base(name, entity, parentISM, priority, "Exclusive")
	{
	}
	public override bool Enter()
	{
		GetEntity().ControllerBehavior.PlayCommon();
		GetEntity().ControllerBehavior.mController.Idle();
		return base.Enter();
	}
	public override void Execute()
	{
		base.Execute();
	}
	public override void Exit()
	{
		base.Exit();
	}
}
