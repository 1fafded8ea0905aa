/*
 * Moves an unrecognized role off the side. Enter plays the run animation, stops the body and
 * clears the balloons while MagicTouchRun carries it; IsOver switches to Candid once it is within
 * 0.5 of the destination.
 */
using UnityEngine;

public class MagicTouchRoleRunState : ISMState<MagicTouchRole>
{

    public MagicTouchRoleRunState(string name, MagicTouchRole entity, ISMStateMachine<MagicTouchRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        
        mEntity.anim.Play("Base Layer.Run");
        // Zero velocity leaves movement to MagicTouchRun's position updates.
        mEntity._Rigid.velocity = Vector3.zero;

        mEntity.DespawnAllBallon();
        // Custom enter code here.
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
    protected override bool IsOver()
    {
        if (mEntity.run.IsNearDest())
        {
            mParentISM.Push("Candid");
            return true;
        }
        return false;
    }
}
