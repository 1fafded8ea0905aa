/*
 * Guide state of the exercise state machine: on entry it sets up the exercise's sections and
 * requests a game start, then runs the base state's entry logic.
 */
using UnityEngine;

public class FlappyExerciseGuideState : ISMState<FlappyExercise>
{
    public FlappyExerciseGuideState(string name, FlappyExercise entity, ISMStateMachine<FlappyExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        mEntity.InitSections();
        mEntity.RequestStartGame();
        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }
}
