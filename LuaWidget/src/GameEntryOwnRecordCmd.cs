using AllStarProto;

/// <summary>
/// Asks for the player's own rank in one game.
/// </summary>
public class GameEntryOwnRecordCmd : NetworkCommand<sGetMyRankReq, sGetMyRankResp>
{
    public GameEntryOwnRecordCmd() { }

    public void Send(int gameID, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetMyRankReq();
        req.gamecid = gameID;

        parser.Send(req);
    }
}
