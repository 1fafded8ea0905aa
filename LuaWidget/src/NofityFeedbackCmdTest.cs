using UnityEngine;
using AllStarProto;

public class NofityFeedbackCmdTest:NetworkCommandTest<sNotifyBugReq, sNotifyBugResp>
{
	/// <summary> Send the specified feedbackStr,contact and cb. </summary>
	/// <param name="feedbackStr">Feedback string.</param>
	/// <param name="contact">Contact.</param>
	/// <param name="cb">Cb.</param>
	public virtual void Send (string feedbackStr, string contact, OnReceiveDelegate cb)
	{
		RegisterListen (cb);
		sNotifyBugReq Req = new sNotifyBugReq ();
		Req.bugs = feedbackStr;
		Req.contact = contact;
		parser.Send (Req, gameMono);
	}
}
