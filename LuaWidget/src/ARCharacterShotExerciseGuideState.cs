/*
 * Top-level guide state of the photo exercise: entering it shows the Guide frame of the
 * character-shot UI, and leaving it does only the base exit.
 */
using UnityEngine;

public class ARCharacterShotExerciseGuideState : ISMState<ARCharacterShotExercise>
{
    public ARCharacterShotExerciseGuideState(string name, ARCharacterShotExercise entity, ISMStateMachine<ARCharacterShotExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        GameStateController.Instance.GetCurrentUI<ARCharacterShotUI>().GetFrameCollection().Show("Guide");
       
        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }
}
