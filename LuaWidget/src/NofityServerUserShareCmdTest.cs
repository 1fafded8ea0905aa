/*
 * Sends a share notification that carries only the kind value and registers no callback for a
 * reply.
 */
using UnityEngine;
using AllStarProto;

public class NofityServerUserShareCmdTest : NetworkCommandTest<sNotifyShareReq, sNotifyShareReq>
{
	/// <summary>
	/// 通知服务器。用户分享成功的类型
	/// </summary>
	/// <param name="kind">1手机分享２新浪微博分享3围脖分享４朋友圈</param>
	public virtual void Send(int kind)
	{
		sNotifyShareReq Req = new sNotifyShareReq();
		Req.kind = kind;
		parser.Send(Req, gameMono);
	}
}
