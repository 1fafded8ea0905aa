/*
 * Requests the equipment of the role with the given id, registering the callback that receives the
 * reply.
 */
using UnityEngine;
using AllStarProto;


public class GetRoleEquipCmd : NetworkCommand<sGetRoleEquipReq, sGetRoleEquipResp>
{
    public GetRoleEquipCmd() { }

    public virtual void Send(long roleid, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetRoleEquipReq();
        req.roleid = roleid;
        parser.Send(req);
    }

}
