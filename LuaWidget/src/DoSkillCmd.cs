/*
 * Sends a skill-up request built from the begin, cid, kind and fast values; the registered
 * callback receives the server's reply.
 */
using UnityEngine;
using AllStarProto;

public class DoSkillCmd : NetworkCommand<sSkillUpReq, sSkillUpResp>
{
    public DoSkillCmd() { }

    public void Send(bool begin, int cid, int kind, bool fast, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sSkillUpReq();
        req.cid = cid;
        req.kind = kind;
        req.fast = fast;
        req.begin = begin;

        parser.Send(req);
    }
}
