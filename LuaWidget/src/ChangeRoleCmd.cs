/*
 * Sends a role-change request carrying the given role id, and registers the callback that receives
 * the server's reply.
 */
using UnityEngine;
using AllStarProto;

public class ChangeRoleCmd : NetworkCommand<sReChangeRoleReq, sReChangeRoleResp>
{
    public ChangeRoleCmd() { }

    public virtual void Send(long cid, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sReChangeRoleReq();
        req.roleid = cid;

        parser.Send(req);
    }
}
