using AllStarProto;

/// <summary>
/// Buys one equipment piece or suit by its config id.
/// </summary>
public class BuyAvatarCmd : NetworkCommand<sBuyEquipReq, sBuyEquipResp>
{
    public BuyAvatarCmd() { }

    public void Send(int cid, bool issuit, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sBuyEquipReq();
        req.cid = cid;
        req.isSuit = issuit;

        parser.Send(req);
    }
}
