/*
 * Sends an empty request for the server's HTTP upload and download addresses, delivering the reply
 * to the callback.
 */
using UnityEngine;
using AllStarProto;


public class GetHttpUrlInfoCmd : NetworkCommand<sGetHttpUploadUrlReq, sGetHttpUploadUrlResp>
{
    public GetHttpUrlInfoCmd() { }

    public virtual void Send(OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetHttpUploadUrlReq();
        parser.Send(req);
    }
}
