using AllStarProto;

/// <summary>
/// Asks for the player's titles; the request has no fields.
/// </summary>
public class GetTitleCmd : NetworkCommand<sGetTitleReq, sGetTitleResp>
{
    public GetTitleCmd() { }

    public void Send(OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetTitleReq();

        parser.Send(req);
    }
}
