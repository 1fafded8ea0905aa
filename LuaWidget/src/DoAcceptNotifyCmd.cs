/*
 * Sends an accept-notice request for the given cid after registering the callback that will
 * receive the response.
 */
using UnityEngine;




using AllStarProto;

public class DoAcceptNotifyCmd : NetworkCommand<sAcceptNoticeReq, sAcceptNoticeResp> 
{
    public DoAcceptNotifyCmd() { }

    public void Send(int cid, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sAcceptNoticeReq();
        req.cid = cid;

        parser.Send(req);
    }
}
