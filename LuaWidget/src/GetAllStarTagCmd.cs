using AllStarProto;

/// <summary>
/// Asks for the star tag list; the request has no fields.
/// </summary>
public class GetAllStarTagCmd : NetworkCommand<sGetAllStarTagReq, sGetAllStarTagResp>
{
    public GetAllStarTagCmd() { }

    public void Send(OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetAllStarTagReq();

        parser.Send(req);
    }
}
