/*
 * Sends an opus request with an id and a begin flag, registering the callback that receives the
 * reply.
 */
using UnityEngine;
using AllStarProto;


public class StartOpusesCmd : NetworkCommand<sOpusReq, sOpusResp>
{
    public StartOpusesCmd() { }

    public void Send(long id, bool begin, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sOpusReq();
        req.id = id;
        req.begin = begin;

        parser.Send(req);
    }
}
