/*
 * Plays a random action from ActionsConfig for the number given in parameter 1, with both IK
 * components off while it runs. It is over once the body state has left the hash captured at Enter
 * and returned to it. Exit plays the common animation, restores the IK flags saved at Enter and
 * pushes "Idle".
 */
using UnityEngine;
using RootMotion.FinalIK;
public class CharacterRandomIdleState : ISMState<CharacterBehavior>
{
	int OrgHash = 0;
	int CurrentHash = 0;
	bool HasPlayed = false;
	bool OldLookAtIK;
	bool OldBodyIK;
	public CharacterRandomIdleState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
		base(name, entity, parentISM, priority, "Exclusive")
	{
	}
	public override bool Enter()
	{
		// The hash is read before PlayAction, so the state that was current when this state was
		// entered is the one it must return to.
		AnimatorStateInfo state = mEntity.ControllerBehavior.GetCurrentBodyState();
		OrgHash = state.fullPathHash;
		CurrentHash = state.fullPathHash;
		HasPlayed = false;
		// Convert.ToInt32 accepts any boxed number or numeric string, and a null parameter gives
		// 0.
		int _Action = System.Convert.ToInt32(GetParam(1));
		mEntity.ControllerBehavior.PlayAction(Singleton<ActionsConfig>.Instance.GetRandomAction(_Action));
		//记录当前IK的值,退出时还原
		OldLookAtIK = mEntity.mLookAtIK.enabled;
		OldBodyIK = mEntity.mFullBodyBipedIK.enabled;
		mEntity.EnableLookAtIK(false);
		mEntity.EnableBodyIK(false);
		return base.Enter();
	}
	public override void Execute()
	{
		// Any change from the captured hash marks the action as started; IsOver then waits for the
		// return.
		if (mEntity.ControllerBehavior.GetCurrentBodyState().fullPathHash != OrgHash)
		{
			HasPlayed = true;
		}
		base.Execute();
	}

	public override void Exit()
	{
		mEntity.ControllerBehavior.PlayCommon();
		mEntity.EnableLookAtIK(OldLookAtIK);
		mEntity.EnableBodyIK(OldBodyIK);
		mParentISM.Push("Idle");
		base.Exit();
	}
	protected override bool IsOver()
	{
		if (HasPlayed == true)
		{
			if (mEntity.ControllerBehavior.GetCurrentBodyState().fullPathHash == OrgHash)
			{
				return true;
			}
		}
		return false;
	}

}
