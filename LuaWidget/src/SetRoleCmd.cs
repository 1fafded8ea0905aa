/*
 * Declares a command typed on sSetRole for both its request and its response.
 */
using UnityEngine;
using AllStarProto;


public class SetRoleCmd : NetworkCommand<sSetRole, sSetRole>
{
    public SetRoleCmd() { }
}
