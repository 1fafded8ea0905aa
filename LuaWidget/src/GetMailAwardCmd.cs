using AllStarProto;

/// <summary>
/// Asks for the award of the mail with this name.
/// </summary>
public class GetMailAwardCmd : NetworkCommand<sAwardMailReq, sAwardMailResp>
{
    public GetMailAwardCmd() { }

    public void Send(string name, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sAwardMailReq();
        req.name = name;

        parser.Send(req);
    }
}
