/*
 * Removes a role after its Candid pause by despawning its paparazzo and the role through the
 * current exercise.
 */
using UnityEngine;

public class MagicTouchRoleHideState : ISMState<MagicTouchRole>
{

    public MagicTouchRoleHideState(string name, MagicTouchRole entity, ISMStateMachine<MagicTouchRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        MagicTouchExercise exerise = GameStateController.Instance.GetCurrentExercise<MagicTouchExercise>();
        // No balloon clean-up is needed here, because Candid's Enter has already despawned them.
        exerise.Despawn(mEntity.paparazzoTransform);
        exerise.Despawn(mEntity.transform);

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
