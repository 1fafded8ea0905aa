/*
 * Reports a code error string to the server, tagged with a fixed os value and the app's version
 * ticks.
 */
using UnityEngine;
using AllStarProto;

/// <summary> Send code error. </summary>
public class SendCodeErrorTest : NetworkCommandTest<sNotifyCodeBugReq, sNotifyCodeBugResp>
{
	public virtual void Send(string code)
	{
		RegisterListen(null);
		sNotifyCodeBugReq Req = new sNotifyCodeBugReq();
		Req.bugs = code;
		Req.os = "android";
		Req.version = MonoSingleton<AppMain>.Instance.GetVersionTicks();
		parser.Send(Req, gameMono);
	}
}
