using AllStarProto;

/// <summary>
/// Puts on one equipment piece or suit.
/// </summary>
public class LoadAvatarCmd : NetworkCommand<sLoadEquipReq, sLoadEquipResp>
{
    public LoadAvatarCmd() { }

    public void Send(int cid, bool issuit, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sLoadEquipReq();
        req.cid = cid;
        req.isSuit = issuit;

        parser.Send(req);
    }
}
