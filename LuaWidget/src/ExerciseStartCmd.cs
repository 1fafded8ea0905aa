using AllStarProto;

/// <summary>
/// Starts the game with this id.
/// </summary>
public class ExerciseStartCmd : NetworkCommand<sBeginGameReq, sBeginGameResp>
{
    public ExerciseStartCmd() { }

    public void Send(int gameID, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sBeginGameReq();
        req.cid = gameID;

        parser.Send(req);
    }
}
