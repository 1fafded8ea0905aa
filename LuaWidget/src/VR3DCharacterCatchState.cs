/*
 * Exclusive state that plays "Run" and, on each Execute, steers the character toward the current
 * exercise's main character. It is over once the character is within a fifth of its x world scale
 * of the last target position, for example 0.4 units at scale 2. Leaving the state pushes "Idle".
 */
using UnityEngine;

public class VR3DCharacterCatchState : ISMState<VR3DMiniCharacterController>
{
    private Vector3 _DestPosition;

    public VR3DCharacterCatchState(string name, VR3DMiniCharacterController entity, ISMStateMachine<VR3DMiniCharacterController> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { STATE_FLAG_EXCLUSIVE })
    {
    }

    public override bool Enter()
    {
        mEntity.PlayAction("Run");

        return base.Enter();
    }

    public override void Execute()
    {
        VR3DCharacterExercise exercise = GameStateController.Instance.GetCurrentExercise<VR3DCharacterExercise>();

        if (exercise != null)
        {
            // The target is read again every frame, so a moving main character is followed.
            // Without an exercise the last target is kept and the character does not move.
            _DestPosition = exercise._MainCharacter.transform.position;

            Vector3 dir = _DestPosition - mEntity.gameObject.transform.position;

            mEntity.Move(dir.normalized, 1f);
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
        return MoveTowardsTarget();
    }

    private bool MoveTowardsTarget()
    {
        float size = mEntity.gameObject.transform.lossyScale.x;
        if (Vector3.Distance(_DestPosition, mEntity.gameObject.transform.position) > size * 0.2f)
        {
            return false;
        }

        return true;
    }
}
