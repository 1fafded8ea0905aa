using UnityEngine;
using AllStarProto;

public class GetTitleCmdTest : NetworkCommandTest<sGetTitleReq, sGetTitleResp>
{
	/// <summary> Send the specified cb. </summary>
	/// <param name="cb">Cb.</param>
	public virtual void Send(OnReceiveDelegate cb = null)
	{
		RegisterListen(cb);
		sGetTitleReq Req = new sGetTitleReq();
		parser.Send(Req, gameMono);
	}
}
