using AllStarProto;

/// <summary>
/// Response type on both sides: only receives the rank the server pushes after a game.
/// </summary>
public class ExerciseRecordCmd : NetworkCommand<sGameScroe9Resp, sGameScroe9Resp>
{
    public ExerciseRecordCmd() { }
}
