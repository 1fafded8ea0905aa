/*
 * Sends a template-making notification carrying the template's id, name, kind, edit text and sound
 * flag; no response callback is attached.
 */
using UnityEngine;
using AllStarProto;

public class NofityServerMakeTempTest : NetworkCommandTest<sNotifyTemplateReq, sNotifyTemplateReq>
{
	/// <summary> 向服务器发送，开始制作模版的命令 </summary>
	/// <param name="tempid">模版ID</param>
	/// <param name="tempName">模版名称</param>
	/// <param name="tempKind">模版类型</param>
	/// <param name="editWord">制作的台词</param>
	/// <param name="isSound">制作台词时，文字框上面是否保留背景音频</param>
	public virtual void Send(string tempid, string tempName, int tempKind, string editWord, bool isSound)
	{
		RegisterListen(null);
		sNotifyTemplateReq Req = new sNotifyTemplateReq();
		// int.Parse throws on a null or non-numeric tempid, and then the request is not sent.
		Req.id = int.Parse(tempid);
		Req.name = tempName;
		Req.kind = tempKind;
		Req.edit = editWord;
		Req.sound = isSound;
		base.parser.Send(Req, gameMono);
	}
}
