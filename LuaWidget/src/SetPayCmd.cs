/*
 * Declares a command typed on sSetPayResp for both its request and its response.
 */
using UnityEngine;
using AllStarProto;

public class SetPayCmd : NetworkCommand<sSetPayResp, sSetPayResp>
{
    public SetPayCmd() { }
}
