/*
 * Entering this state calls the role's OnRecongnized, which sends it falling with the drop
 * animation and scores it; landing then takes it to Drop.
 */
using UnityEngine;

public class MagicTouchRoleRecognizedState : ISMState<MagicTouchRole>
{

    public MagicTouchRoleRecognizedState(string name, MagicTouchRole entity, ISMStateMachine<MagicTouchRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        // Custom enter code here.
        mEntity.OnRecongnized();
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
