/*
 * Sends an empty tag-list request after registering the callback that receives the tag response.
 */
using UnityEngine;
using AllStarProto;

public class GetAllStarTagCmdTest : NetworkCommandTest<sGetAllStarTagReq, sGetAllStarTagResp>
{
	public virtual void Send(OnReceiveDelegate cb)
	{
		RegisterListen (cb);
		sGetAllStarTagReq Req = new sGetAllStarTagReq ();
		parser.Send (Req, gameMono);
	}
	
}
