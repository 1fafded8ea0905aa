/// <summary>
/// Playing state that runs a nested state machine. Entering resets the exercise and shows the
/// InGame frame of the current FlappyUI. Each Execute runs one logic step of the exercise before
/// the base class advances the nested machine.
/// </summary>
public class FlappyExercisePlayingState : ISMISMState<FlappyExercise>
{
    public FlappyExercisePlayingState(string name, FlappyExercise entity, ISMStateMachine<FlappyExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        mEntity.Reset();
        GameStateController.Instance.GetCurrentUI<FlappyUI>().GetFrameCollection().Show("InGame", null);
        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        mEntity.LogicUpdateOnce();
        base.Execute();
    }

    protected override bool IsOver()
    {
        return base.IsOver();
    }

    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<FlappyExercise>(GetEntity());
        // Pushing InitTurn here makes it the first sub-state the nested machine runs.
        mISM.Push("InitTurn");
    }
}
