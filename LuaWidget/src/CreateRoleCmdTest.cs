using UnityEngine;
using AllStarProto;

/// <summary> Create role cmd. </summary>
public class CreateRoleCmdTest : NetworkCommandTest<sNewRoleReq, sNewRoleResp>
{
	/// <summary> Send the specified cid, name and cb. </summary>
	/// <param name="cid"> Cid. </param>
	/// <param name="name"> Name. </param>
	/// <param name="cb"> Cb. </param>
	public virtual void Send (int cid, string name, OnReceiveDelegate cb)
	{
		RegisterListen (cb);

		sNewRoleReq req = new sNewRoleReq ();
		req.cid = cid;
		req.name = name;
		parser.Send (req, gameMono);
	}
}
