/*
 * Signs in to the role with the given id; the callback registered beforehand receives the server's
 * reply.
 */
using UnityEngine;
using AllStarProto;

public class SelectRoleCmd : NetworkCommand<sSigninRoleReq, sSigninRoleResp>
{
    public SelectRoleCmd() { }

    public virtual void Send(long roleid, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sSigninRoleReq();
        req.roleid = roleid;
        parser.Send(req);
    }

}
