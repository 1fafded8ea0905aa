/*
 * Declares a command typed on sSetSkillResp for both its request and its response.
 */
using UnityEngine;
using AllStarProto;


public class SetSkillCmd : NetworkCommand<sSetSkillResp, sSetSkillResp>
{
    public SetSkillCmd() { }
}
