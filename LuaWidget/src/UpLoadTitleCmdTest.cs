using UnityEngine;
using AllStarProto;

public class UpLoadTitleCmdTest : NetworkCommandTest<sUpLoadTitleReq, sUpLoadTitleResp>
{
	/// <summary>
	/// 请求上传明星特定表情回调
	/// </summary>
	/// <param name="pass">唯一ｉｄ</param>
	/// <param name="templateid">表情模版编号</param>
	/// <param name="order">序号</param>
	/// <param name="name">text</param>
	/// <param name="cb">回调参数</param>
	public virtual void Send(long pass, int templateid, int order, string name, OnReceiveDelegate cb = null)
	{
		RegisterListen(cb);
		sUpLoadTitleReq Req = new sUpLoadTitleReq();
		Req.pass = pass;
		Req.templateid = templateid;
		Req.order = order;
		Req.name = name;
		parser.Send(Req, gameMono);
	}
}
