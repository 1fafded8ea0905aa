/*
 * Moving state of the 3D scroll list. On Enter it starts every item toward the layout around
 * TargetCenterIndex at the list's _MoveSpeed, and each Execute checks whether any item is still
 * moving, pushing Idle once none is. The list writes TargetCenterIndex on the stored state
 * instance before pushing it, so Enter sees the new value.
 */
using UnityEngine;

public class UIScrollList3DMovingState : ISMState<UIScrollList3D>
{
    public int TargetCenterIndex = 0;
    public UIScrollList3DMovingState(string name, UIScrollList3D entity, ISMStateMachine<UIScrollList3D> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        mEntity.StartRepos(TargetCenterIndex, mEntity._MoveSpeed);
        return base.Enter();
    }

    public override void Execute()
    {


        // Idle is pushed on the first tick in which every item is within 0.1 of its target.
        if (!mEntity.IsAnyItemMoving())
        {
            mParentISM.Push("Idle");
        }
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
