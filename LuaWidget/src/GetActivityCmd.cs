using AllStarProto;

/// <summary>
/// Asks for the activity list; the request has no fields.
/// </summary>
public class GetActivityCmd : NetworkCommand<sGetFeastsReq, sGetFeastsResp>
{
    public GetActivityCmd() { }

    public void Send(OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetFeastsReq();

        parser.Send(req);
    }
}
