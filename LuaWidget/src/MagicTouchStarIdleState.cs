/*
 * Idle state for the star: entering plays the idle animation and starts the "ballbomb_01" effect,
 * with nothing per frame beyond the base.
 */
using UnityEngine;

public class MagicTouchStarIdleState : ISMState<MagicTouchStar>
{

    public MagicTouchStarIdleState(string name, MagicTouchStar entity, ISMStateMachine<MagicTouchStar> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }
    public override bool Enter()
    {
        // Custom enter code here.
        mEntity._Animator.Play("Base Layer.MagicTouch.Idle");
        // The effect position is fixed at Vector3.zero rather than at the star's position.
        Singleton<ParticleEffectMgr>.Instance.StartPlayEffect("exercise_common", "ballbomb_01", Vector3.zero, null, 1, false);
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
