/*
 * Walk state. Enter turns a 2D offset from parameter 1 into a ground-level target, Execute walks
 * toward it at half speed, IsOver ends the state near the target, and exit pushes Idle.
 */
using UnityEngine;

public class VR3DCharacterPatrolState : ISMState<VR3DMiniCharacterController>
{
    Vector3 _DestPosition;
    public VR3DCharacterPatrolState(string name, VR3DMiniCharacterController entity, ISMStateMachine<VR3DMiniCharacterController> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }
    public override bool Enter()
    {
        Vector3 walkPos = (Vector3)GetParam(1);
        mEntity.PlayAction("Walk");
        Vector3 pos = mEntity.gameObject.transform.position;
        // The offset's x goes to x and its y to z, with y set to 0; from (2, 0, 5), an offset (3,
        // -1) gives (5, 0, 4).
        pos.x += walkPos.x;
        pos.z += walkPos.y;
        pos.y = 0;
        _DestPosition = pos;
        
        return base.Enter();
    }
    public override void Execute()
    {
        Vector3 dir = _DestPosition - mEntity.gameObject.transform.position;
        mEntity.Move(dir.normalized, 0.5f);
        base.Execute();
    }

    public override void Exit()
    {
        mParentISM.Push("Idle");
        base.Exit();
    }

    protected override bool IsOver()
    {
        return MoveTowardsTarget();
    }
    bool MoveTowardsTarget()
    {
        float r = mEntity.gameObject.transform.lossyScale.x;
        // The arrival radius scales with size: lossyScale.x 1.5 gives 0.3.
        if (Vector3.Distance(_DestPosition, mEntity.gameObject.transform.position) > r*0.2f)
        {
            return false;
        }
        return true;
    }
}
