/*
 * Declares a command typed on sSetOpusResp for both its request and its response.
 */
using UnityEngine;
using AllStarProto;


public class SetOpusesCmd : NetworkCommand<sSetOpusResp, sSetOpusResp>
{
    public SetOpusesCmd() { }
}
