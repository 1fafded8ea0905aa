/*
 * Enter starts a five-second timer, shows the "Result" frame and fills it with the exercise's
 * photo count and score. Execute advances that timer by frame time, IsOver ends the state once it
 * has timed out, and Exit then pushes Guide.
 */
using UnityEngine;

/// <summary>
/// Shows results for 5 seconds, then goes back to Guide.
/// </summary>
public class ARCharacterShotExerciseResultState : ISMState<ARCharacterShotExercise>
{
    public ARCharacterShotExerciseResultState(string name, ARCharacterShotExercise entity, ISMStateMachine<ARCharacterShotExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {

    }

    CrudeElapsedTimer timer;

    public override bool Enter()
    {
        // A new timer on each Enter means every visit waits the full five seconds.
        timer = new CrudeElapsedTimer(5f);

        GameStateController.Instance.GetCurrentUI<ARCharacterShotUI>().GetFrameCollection().Show("Result");

        ARCharacterShotGameResultFrameUI ui = GameStateController.Instance.GetCurrentUI<ARCharacterShotUI>().GetFrameCollection().Get<ARCharacterShotGameResultFrameUI>("Result");

        if (ui != null)
        {
            // The count and score are read once on entry.
            ui.SetResult(mEntity._CurrentPhotoCount, mEntity._CurrentScore);
        }

        return base.Enter();
    }

    public override void Exit()
    {
        // Exit always returns to Guide, so each game goes back to the countdown.
        mParentISM.Push("Guide");
        base.Exit();
    }

    public override void Execute()
    {
        // Time.deltaTime is scaled time, so a changed time scale stretches or shortens the wait.
        timer.Advance(Time.deltaTime);

        base.Execute();
    }

    protected override bool IsOver()
    {
        if (timer.TimeOutCount > 0)
        {
            return true;
        }
        return base.IsOver();
    }


}
