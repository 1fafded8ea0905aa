using AllStarProto;

/// <summary>
/// Asks for the game list; the request has no fields.
/// </summary>
public class GameInfoCmd : NetworkCommand<sGetGamesReq, sGetGamesResp>
{
    public GameInfoCmd() { }

    public void Send(OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetGamesReq();

        parser.Send(req);
    }
}
