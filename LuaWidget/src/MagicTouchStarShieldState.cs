/*
 * Shield state for the star: entering plays the shield animation, which stays until another state
 * is pushed, with no per-frame logic of its own.
 */
using UnityEngine;

public class MagicTouchStarShieldState : ISMState<MagicTouchStar>
{

    public MagicTouchStarShieldState(string name, MagicTouchStar entity, ISMStateMachine<MagicTouchStar> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }
    public override bool Enter()
    {
        // Custom enter code here.
        mEntity._Animator.Play("Base Layer.MagicTouch.Shield");
        return base.Enter();
    }

    public override void Exit()
    {
        // Custom exit code here.
        base.Exit();
    }
    public override void Execute()
    {

        // Custom run code here.
        base.Execute();
    }
}
