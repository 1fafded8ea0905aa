/*
 * Requests the hots list, passing the pay flag through unchanged; the reply goes to the registered
 * callback.
 */
using UnityEngine;
using AllStarProto;


public class HotMarketInvestigateCmd : NetworkCommand<sGetHotsReq, sGetHotsResp>
{
    public HotMarketInvestigateCmd() { }

    public void Send(bool pay, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetHotsReq();
        req.pay = pay;

        parser.Send(req);
    }
}
