using AllStarProto;

/// <summary>
/// Asks for the rank list of one game.
/// </summary>
public class GameEntryRecordCmd : NetworkCommand<sGetRanksReq, sGetRanksResp>
{
    public GameEntryRecordCmd() { }

    public void Send(int gameID, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetRanksReq();
        req.gamecid = gameID;

        parser.Send(req);
    }
}
