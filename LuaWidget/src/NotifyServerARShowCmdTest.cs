/*
 * Notifies the server after an AR display, sending the star, title and image strings; the given
 * callback is registered before the request goes out through the inherited parser.
 */
using UnityEngine;
using AllStarProto;

public class NotifyServerARShowCmdTest : NetworkCommandTest<sNotifyArShowImageReq, sNotifyArShowImageReq>
{
	/// <summary> 完成AR展现后，通知服务器 </summary>
	/// <param name="star">星探的账号Ｉｄ</param>
	/// <param name="title">标题Ｉｄ</param>
	/// <param name="image">图片Ｉｄ</param>
	/// <param name="cb">回调参数</param>
	public virtual void Send(string star, string title, string image, OnReceiveDelegate cb)
	{
		RegisterListen(cb);
		sNotifyArShowImageReq Req = new sNotifyArShowImageReq();
		Req.name = star;
		Req.title = title;
		Req.image = image;
		base.parser.Send(Req, gameMono);
	}
}
