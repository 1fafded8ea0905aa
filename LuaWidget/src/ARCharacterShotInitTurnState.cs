/*
 * Prepares a turn by creating the exercise timer from the current shot's _Time divided by 1000, so
 * 8000 gives an 8-second turn. On its first update it hands over to DoingTurn.
 */
using UnityEngine;

public class ARCharacterShotInitTurnState : ISMState<ARCharacterShotExercise> 
{
    public ARCharacterShotInitTurnState(string name, ARCharacterShotExercise entity, ISMStateMachine<ARCharacterShotExercise> parentISM, int priority)
       : base(name, entity, parentISM, priority, new string[] { "Parallel1" })
    {

    }

    public override bool Enter()
    {
        mEntity._Timer = new CrudeElapsedTimer(mEntity._CurrentShotData._Time/1000f);

        return base.Enter();
    }

    public override void Exit()
    {
   
        base.Exit();
    }

    public override void Execute()
    {
        mParentISM.Push("DoingTurn");
        base.Execute();
    }
}
