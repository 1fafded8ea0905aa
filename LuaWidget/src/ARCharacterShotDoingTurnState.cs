/*
 * Runs one turn of the photo game. On entry it subscribes TakePhoto to screen taps, and each frame
 * it advances the exercise timer. Once the timer has timed out, it asks the exercise for the next
 * pose and reports itself over. On exit it unsubscribes the tap handler when a logic instance
 * exists and pushes InitTurn, so the parent machine alternates between InitTurn and DoingTurn.
 */
using UnityEngine;

public class ARCharacterShotDoingTurnState : ISMState<ARCharacterShotExercise> 
{
    public ARCharacterShotDoingTurnState(string name, ARCharacterShotExercise entity, ISMStateMachine<ARCharacterShotExercise> parentISM, int priority)
       : base(name, entity, parentISM, priority, new string[] { "Parallel1" })
    {

    }

    public override bool Enter()
    {
        GameStateController.Instance.GetLogicInstance<GameLogic>().RegisterOnTapEvent(OnTap);
        return base.Enter();
    }

    public override void Exit()
    {
        if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
        {
            GameStateController.Instance.GetLogicInstance<GameLogic>().UnregisterOnTapEvent(OnTap);
        }
        mParentISM.Push("InitTurn");
        base.Exit();
    }

    public override void Execute()
    {
        mEntity._Timer.Advance(Time.deltaTime);
        base.Execute();
    }

    protected override bool IsOver()
    {
        if (mEntity._Timer.TimeOutCount > 0)
        {
            mEntity.NextPose();
            return true;
        }
        return base.IsOver();
    }

    //点击屏幕拍照
    void OnTap(TapGesture tap)
    {
        mEntity.TakePhoto();
    }
}
