/*
 * Asks the server to create a role from a config id and a name; the registered callback receives
 * the reply.
 */
using UnityEngine;
using AllStarProto;


public class CreateRoleCmd : NetworkCommand<sNewRoleReq, sNewRoleResp>
{
    public CreateRoleCmd() { }

    public virtual void Send(int cid, string name, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sNewRoleReq();
        req.cid = cid;
        req.name = name;

        parser.Send(req);
    }
}
