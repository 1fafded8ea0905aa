/*
 * Declares a command typed on sSetGoldResp for both its request and its response.
 */
using UnityEngine;
using AllStarProto;


public class SetGoldCmd : NetworkCommand<sSetGoldResp, sSetGoldResp>
{
    public SetGoldCmd() { }
}
