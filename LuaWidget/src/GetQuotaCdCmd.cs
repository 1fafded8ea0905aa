using AllStarProto;

/// <summary>
/// Asks for the quotas and cool-downs; the request has no fields.
/// </summary>
public class GetQuotaCdCmd : NetworkCommand<sGetQuotaCdReq, sGetQuotaCdResp>
{
    public GetQuotaCdCmd() { }

    public void Send(OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetQuotaCdReq();

        parser.Send(req);
    }
}
