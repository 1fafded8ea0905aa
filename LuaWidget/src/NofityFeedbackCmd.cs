using AllStarProto;

/// <summary>
/// Sends the user's feedback text and contact.
/// </summary>
public class NofityFeedbackCmd : NetworkCommand<sNotifyBugReq, sNotifyBugResp>
{
    public NofityFeedbackCmd() { }

    public void Send(string feedbackStr, string contact, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sNotifyBugReq();
        req.bugs = feedbackStr;
        req.contact = contact;

        parser.Send(req);
    }
}
