/*
 * Rest state for a mini character: entering plays the common idle action, and Escape and Patrol
 * push it when they exit.
 */
using UnityEngine;

public class VR3DCharacterIdleState : ISMState<VR3DMiniCharacterController>
{
    public VR3DCharacterIdleState(string name, VR3DMiniCharacterController entity, ISMStateMachine<VR3DMiniCharacterController> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }
    public override bool Enter()
    {
        // Custom enter code here.

        mEntity.PlayCommon();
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
