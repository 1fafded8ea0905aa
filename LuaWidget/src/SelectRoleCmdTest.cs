using UnityEngine;
using AllStarProto;

/// <summary> Select role cmd. </summary>
public class SelectRoleCmdTest : NetworkCommandTest<sSigninRoleReq, sSigninRoleResp>
{
	/// <summary> Send the specified roleid and cb. </summary>
	/// <param name="roleid"> Roleid. </param>
	/// <param name="cb"> Cb. </param>
	public virtual void Send (long roleid, OnReceiveDelegate cb)
	{
		RegisterListen (cb);

		sSigninRoleReq req = new sSigninRoleReq ();
		req.roleid = roleid;
		parser.Send (req, gameMono);
	}
}
