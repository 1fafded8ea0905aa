/*
 * Sends a title request identified either by numeric id or by name, with the isStar flag set in
 * both cases; the callback is registered before each send.
 */
using UnityEngine;
using AllStarProto;

public class GetStarTitleCmdTest:NetworkCommandTest<sGetStarTitleReq,sGetStarTitleResp>
{
	public virtual void Send(long id, bool isStar, OnReceiveDelegate cb)
	{
		RegisterListen(cb);
		sGetStarTitleReq Req = new sGetStarTitleReq();
		Req.id = id;
		Req.isStar = isStar;
		parser.Send(Req, gameMono);
	}

	public virtual void Send(string name, bool isStar, OnReceiveDelegate cb)
	{
		RegisterListen(cb);
		sGetStarTitleReq Req = new sGetStarTitleReq();
		Req.name = name;
		Req.isStar = isStar;
		parser.Send(Req, gameMono);
	}
}
