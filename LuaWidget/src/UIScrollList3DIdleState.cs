/*
 * Idle state of the 3D scroll list, with no behaviour beyond the base state. It carries the same
 * "Exclusive" tag as the Moving state, UIScrollList3D.OnDrag acts only while it is held, and the
 * Moving state pushes it back once motion ends.
 */
using UnityEngine;

public class UIScrollList3DIdleState : ISMState<UIScrollList3D>
{
    public UIScrollList3DIdleState(string name, UIScrollList3D entity, ISMStateMachine<UIScrollList3D> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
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

    public override void ReInit()
    {
        base.ReInit();
    }
}
