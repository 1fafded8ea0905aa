using AllStarProto;

/// <summary>
/// Asks for the equipment of one part, or for the suits.
/// </summary>
public class GetAvatarCmd : NetworkCommand<sGetEquipsReq, sGetEquipsResp>
{
    public GetAvatarCmd() { }

    public void Send(int part, bool issuit, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetEquipsReq();
        req.part = part;
        req.isSuit = issuit;

        parser.Send(req);
    }
}
