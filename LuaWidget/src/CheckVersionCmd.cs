using AllStarProto;

/// <summary>
/// Sends the client version and platform; the reply says whether an update is due.
/// </summary>
public class CheckVersionCmd : NetworkCommand<sCheckVersionReq, sCheckVersionResp>
{
    public CheckVersionCmd() { }

    public void Send(long version, string os, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sCheckVersionReq();
        req.version = version;
        req.os = os;

        parser.Send(req);
    }
}
