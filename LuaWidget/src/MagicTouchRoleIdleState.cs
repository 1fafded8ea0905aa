using UnityEngine;

/// <summary>
/// The state a figure rests in while falling, before it lands or is recognized.
/// </summary>
public class MagicTouchRoleIdleState : ISMState<MagicTouchRole>
{

    public MagicTouchRoleIdleState(string name, MagicTouchRole entity, ISMStateMachine<MagicTouchRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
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
}
