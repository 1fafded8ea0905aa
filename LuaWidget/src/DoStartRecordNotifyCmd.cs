/*
 * Sends a do-notice request for a cid with begin and fast flags, registering the callback first so
 * the reply reaches it.
 */
using UnityEngine;




using AllStarProto;

public class DoStartRecordNotifyCmd : NetworkCommand<sDoNoticeReq, sDoNoticeResp> 
{
    public DoStartRecordNotifyCmd() { }

    public void Send(int cid, bool begin, bool fast, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sDoNoticeReq();
        req.cid = cid;
        req.begin = begin;
        req.fast = fast;

        parser.Send(req);
    }
}
