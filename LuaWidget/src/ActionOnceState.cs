/*
 * Plays a one-shot body animation named by parameter 1 and a sound named by parameter 2, and
 * suspends the finger-down callbacks while it runs. The state is over once the animator has left
 * the body state captured at Enter and then come back to it. Exit restores the saved callback list
 * and pushes "Idle" onto the parent machine.
 */
using UnityEngine;

public class ActionOnceState : ISMState<CharacterBehavior>
{
	/// <summary>
	/// Full-path hash of the body state read right after PlayAction in Enter; Execute and IsOver
	/// compare against it.
	/// </summary>
	int OrgHash = 0;
	int CurrentHash = 0;
	bool HasPlayed = false;
	private System.Delegate[] OldEventList;
	public ActionOnceState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
		base(name, entity, parentISM, priority, "Exclusive")
	{
	}
	public override bool Enter()
	{
		string _OnceAnimation = GetParam(1) as string;
		mEntity.ControllerBehavior.PlayAction(_OnceAnimation);
		HasPlayed = false;
		AnimatorStateInfo state = mEntity.ControllerBehavior.GetCurrentBodyState();
		OrgHash = state.fullPathHash;
		CurrentHash = state.fullPathHash;
		//临时锁住点击状态
		OldEventList = GameStateController.Instance.GetLogicInstance<BaseLogic>().ClearAndSetOneOnFingerDownCBList(null);
		string _AudioClipName = GetParam(2) as string;
		GetEntity().StartPlaySound(_AudioClipName);
		return base.Enter();
	}
	public override void Execute()
	{
		// Any frame whose body state differs from the captured hash marks the action as started.
		// Without this flag, IsOver would report completion while the original state is still
		// current.
		if (mEntity.ControllerBehavior.GetCurrentBodyState().fullPathHash != OrgHash)
		{
			HasPlayed = true;
		}
		base.Execute();
	}

	public override void Exit()
	{//还原点击状态
		if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
		{
			GameStateController.Instance.GetLogicInstance<BaseLogic>().SetOnFingerDownCBList(OldEventList);
		}
		mParentISM.Push("Idle");
		base.Exit();
	}
	protected override bool IsOver()
	{
		if (HasPlayed == true)
		{
			//已经结束了~
			if (mEntity.ControllerBehavior.GetCurrentBodyState().fullPathHash == OrgHash)
			{
				return true;
			}
		}
		return false;
	}
}
