/*
 * Requests the skill-up log for one cid, registering the callback before the request goes out.
 */
using UnityEngine;
using AllStarProto;

public class CheckSkillLogCmd : NetworkCommand<sSkillUpLogReq, sSkillUpLogResp>
{
    public CheckSkillLogCmd() { }

    public void Send(int cid, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sSkillUpLogReq();
        req.cid = cid;

        parser.Send(req);
    }
}
