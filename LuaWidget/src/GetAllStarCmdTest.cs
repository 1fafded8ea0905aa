/*
 * Builds a star-list request and sends it through the inherited parser: either a page selected by
 * start index, count and tag, or a lookup by name.
 */
using UnityEngine;
using AllStarProto;

public class GetAllStarCmdTest :NetworkCommandTest<sGetAllStarReq,sGetAllStarResp>
{

	// TAG 传“全部” begin：获取第n个起 从0开始 
	public virtual void Send (int begin, int count, string tag, OnReceiveDelegate cb)
	{
		RegisterListen (cb);
		sGetAllStarReq Req = new sGetAllStarReq ();
		Req.begin = begin;
		Req.num = count;
		Req.tag = tag;
		parser.Send (Req, gameMono);
	}

	/// <summary>
	/// Only the name field is set here, so begin, num and tag keep the request's default values.
	/// </summary>
	public virtual void Send (string name, OnReceiveDelegate cb)
	{
		RegisterListen (cb);
		sGetAllStarReq Req = new sGetAllStarReq ();
		Req.name = name;
		parser.Send (Req, gameMono);
	}

	
}
