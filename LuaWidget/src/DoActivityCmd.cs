using AllStarProto;

/// <summary>
/// Takes part in the activity of one kind; the request holds the kind only, so done is not sent.
/// </summary>
public class DoActivityCmd : NetworkCommand<sDoFeastReq, sDoFeastResp>
{
    public DoActivityCmd() { }

    public void Send(int kind, int done, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sDoFeastReq();
        req.kind = kind;

        parser.Send(req);
    }
}
