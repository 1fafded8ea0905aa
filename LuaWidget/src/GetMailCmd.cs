using AllStarProto;

/// <summary>
/// Asks for the mail list; the request has no fields.
/// </summary>
public class GetMailCmd : NetworkCommand<sGetMailReq, sGetMailResp>
{
    public GetMailCmd() { }

    public void Send(OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetMailReq();

        parser.Send(req);
    }
}
