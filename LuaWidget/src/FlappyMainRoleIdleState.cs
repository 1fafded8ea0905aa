/*
 * Idle state of the main role. On entry it moves the body back to its born position, stops and
 * freezes it, turns off gravity, plays the forward animation and hides blood. Every Execute holds
 * its rotation at 90 degrees about the Y axis.
 */
using UnityEngine;

public class FlappyMainRoleIdleState : ISMState<FlappyMainRole>
{
    public FlappyMainRoleIdleState(string name, FlappyMainRole entity, ISMStateMachine<FlappyMainRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        mEntity._Rigid.transform.position = mEntity._BornPosition;
        mEntity._Rigid.velocity = Vector3.zero;
        mEntity._Rigid.constraints = RigidbodyConstraints.FreezeAll;
        mEntity._Animator.Play("Base Layer.Flappy.Forward");
        mEntity._Rigid.useGravity = false;
        mEntity.ShowBlood(false);
        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        Quaternion newRotation = Quaternion.Euler(new Vector3(0, 90, 0));
        mEntity._Rigid.transform.rotation = newRotation;
        base.Execute();
    }
}
