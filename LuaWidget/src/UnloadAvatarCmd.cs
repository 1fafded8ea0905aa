using AllStarProto;

/// <summary>
/// Takes off one equipment piece or suit.
/// </summary>
public class UnloadAvatarCmd : NetworkCommand<sUnLoadEquipReq, sUnLoadEquipResp>
{
    public UnloadAvatarCmd() { }

    public void Send(int cid, bool issuit, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sUnLoadEquipReq();
        req.cid = cid;
        req.isSuit = issuit;

        parser.Send(req);
    }
}
