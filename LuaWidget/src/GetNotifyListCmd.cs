using AllStarProto;

/// <summary>
/// Asks for the notice list; the request has no fields.
/// </summary>
public class GetNotifyListCmd : NetworkCommand<sGetNoticesReq, sGetNoticesResp>
{
    public GetNotifyListCmd() { }

    public void Send(OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetNoticesReq();

        parser.Send(req);
    }
}
