/// <summary>
/// Placeholder End state of the candle exercise: an exclusive state whose overrides only call the
/// base implementation, so entering it adds no behaviour of its own.
/// </summary>
public class CandleExerciseEndState : ISMState<CandleExercise>
{
    public CandleExerciseEndState(string name, CandleExercise entity, ISMStateMachine<CandleExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        return base.Enter();
    }

    public override void Execute()
    {
        base.Execute();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void ReInit()
    {
        base.ReInit();
    }
}
