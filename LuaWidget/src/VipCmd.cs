/*
 * Sends a buy-VIP request with the given vip value, registering the callback that receives the
 * reply.
 */
using UnityEngine;
using AllStarProto;


public class VipCmd : NetworkCommand<sBuyVipReq, sBuyVipResp>
{
    public VipCmd() { }

    public virtual void Send(int vip, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sBuyVipReq();
        req.vip = vip;

        parser.Send(req);
    }
}
