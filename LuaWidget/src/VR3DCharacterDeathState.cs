/*
 * Exclusive state that plays "Death" and advances a timer of 5 that is created on each Enter. It
 * reports itself over at the first timeout, and its Exit pushes "Idle". IsOver reads the timer
 * without a null check, so Enter must have run first.
 */
using UnityEngine;

public class VR3DCharacterDeathState : ISMState<VR3DMiniCharacterController>
{
    private CrudeElapsedTimer timer;

    public VR3DCharacterDeathState(string name, VR3DMiniCharacterController entity, ISMStateMachine<VR3DMiniCharacterController> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { STATE_FLAG_EXCLUSIVE })
    {
    }

    public override bool Enter()
    {
        timer = new CrudeElapsedTimer(5);
        mEntity.PlayAction("Death");

        return base.Enter();
    }

    public override void Execute()
    {
        if (timer != null)
        {
            timer.Advance(Time.deltaTime);
        }

        base.Execute();
    }

    public override void Exit()
    {
        mParentISM.Push("Idle");

        base.Exit();
    }

    protected override bool IsOver()
    {
        if (timer.TimeOutCount > 0)
        {
            return true;
        }
        return false;
    }
}
