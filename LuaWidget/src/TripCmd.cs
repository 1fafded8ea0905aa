/*
 * Sends a trip request carrying the cid and num values; the reply goes to the registered callback.
 */
using UnityEngine;


using AllStarProto;

public class TripCmd : NetworkCommand<sTripReq, sTripResp> 
{
    public TripCmd() { }

    public virtual void Send(int cid, int num, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sTripReq();
        req.cid = cid;
        req.num = num;

        parser.Send(req);
    }
}
