using UnityEngine;
using AllStarProto;

public class NotifyServerDownloadCmdTest : NetworkCommandTest<sNotifyDownStarTitleReq, sNotifyDownStarTitleReq>
{
	/// <summary> 初次下载走这里 </summary>
	/// <param name="star">明星名字</param>
	/// <param name="title">标题名字</param>
	/// <param name="downOk"></param>
	/// <param name="unZipOk"></param>
	/// <param name="cb">CallBack</param>
	public virtual void Send(string star, string title, bool downOk, bool unZipOk, OnReceiveDelegate cb)
	{
		RegisterListen(cb);
		sNotifyDownStarTitleReq Req = new sNotifyDownStarTitleReq();
		Req.name = star;
		Req.title = title;
		Req.downOk = downOk;
		Req.unZipOk = unZipOk;
		base.parser.Send(Req, gameMono);
	}
}
