/*
 * Reports a downloaded player template; the account, template id and type arrive as strings and
 * are converted to numbers before sending.
 */
using UnityEngine;
using AllStarProto;

public class NotifyServerUserScanPhotoTest : NetworkCommandTest<sNotifyDownPlayerTemplateReq, sNotifyDownPlayerTemplateReq>
{
	/// <summary>
	/// 通知服务器 如果推广模式（推广员通过AR照片进入） 这里传特殊账号 
///  如果自己Scan图片。 传个人账号
	/// </summary>
	/// <param name="pass">用户账号</param>
	/// <param name="tempId">模版ID</param>
	/// <param name="tempName">模版名称</param>
	/// <param name="downOk">是否下载完成</param>
	/// <param name="unZipOk">是否解压完成</param>
	/// <param name="cb">回调参数</param>
	public virtual void Send(string pass, string tempId, string tempName, string tempType, bool downOk, bool unZipOk, OnReceiveDelegate cb = null)
	{
		// If the account or type is empty, an error is logged and the method returns before any
		// callback is registered or request sent.
		if (string.IsNullOrEmpty(pass)||string.IsNullOrEmpty(tempType))
		{
			ATrace.LogError("pass is nil or tempType is nil");
			return;
		}
		RegisterListen(cb);
		sNotifyDownPlayerTemplateReq Req = new sNotifyDownPlayerTemplateReq();
		Req.downOk = downOk;
		// pass becomes a long, and tempId and tempType become ints; a non-numeric value throws
		// before parser.Send.
		Req.pass = long.Parse(pass);
		Req.templateid = int.Parse(tempId);
		Req.name = tempName;
		Req.kind = int.Parse(tempType);
		Req.unZipOk = unZipOk;
		parser.Send(Req, gameMono);
	}
}
