using AllStarProto;

/// <summary>
/// Ends a game with its score and asks for the award.
/// </summary>
public class ExerciseCmd : NetworkCommand<sAwardGameReq, sAwardGameResp>
{
    public ExerciseCmd() { }

    public void Send(int score, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sAwardGameReq();
        req.score = score;

        parser.Send(req);
    }
}
