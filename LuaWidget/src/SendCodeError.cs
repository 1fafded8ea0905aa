using AllStarProto;

/// <summary>
/// Reports a client error text with the app version.
/// </summary>
public class SendCodeError : NetworkCommand<sNotifyCodeBugReq, sNotifyCodeBugResp>
{
    public SendCodeError() { }

    public void Send(string code)
    {
        var req = new sNotifyCodeBugReq();
        req.bugs = code;
        req.os = "android";
        req.version = MonoSingleton<AppMain>.Instance.GetVersionTicks();

        parser.Send(req);
    }
}
