/*
 * Result state that sends the current score as the game's end on entry, then waits. A timer
 * created with 5 is fed Time.deltaTime on each Execute.
 */
using UnityEngine;

public class FlappyExerciseResultState : ISMState<FlappyExercise>
{
    CrudeElapsedTimer timer = null;
    public FlappyExerciseResultState(string name, FlappyExercise entity, ISMStateMachine<FlappyExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        timer = new CrudeElapsedTimer(5);
        mEntity.RequestEndGame(mEntity._CurrentScore);
        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        timer.Advance(Time.deltaTime);  
        base.Execute();
    }

    protected override bool IsOver()
    {
        // The state ends once the timer has timed out at least once, or earlier if the base state
        // reports it is over.
        if(timer.TimeOutCount > 0)
        {
            return true;
        }
        return base.IsOver();
    }
}
