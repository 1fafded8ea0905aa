/*
 * Requests the opus list with an empty request; the registered callback receives the server's
 * reply.
 */
using UnityEngine;
using AllStarProto;


public class GetOpusesCmd : NetworkCommand<sGetOpusesReq, sGetOpusesResp>
{
    public GetOpusesCmd() { }

    public void Send(OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetOpusesReq();

        parser.Send(req);
    }
}
