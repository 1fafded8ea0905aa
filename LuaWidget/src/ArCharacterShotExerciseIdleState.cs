/*
 * Top-level idle state of the photo exercise: entering it shows the Idle frame of the
 * character-shot UI, and it has no exit or update work of its own.
 */
using UnityEngine;

public class ARCharacterShotExerciseIdleState : ISMState<ARCharacterShotExercise>
{
    public ARCharacterShotExerciseIdleState(string name, ARCharacterShotExercise entity, ISMStateMachine<ARCharacterShotExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        GameStateController.Instance.GetCurrentUI<ARCharacterShotUI>().GetFrameCollection().Show("Idle");
        return base.Enter();
    }
}
