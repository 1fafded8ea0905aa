/*
 * Sends an empty skill request and routes the server's reply to the registered callback.
 */
using UnityEngine;
using AllStarProto;


public class GetSkillCmd : NetworkCommand<sGetSkillReq, sGetSkillResp>
{
    public GetSkillCmd() { }

    public void Send(OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetSkillReq();

        parser.Send(req);
    }
}
