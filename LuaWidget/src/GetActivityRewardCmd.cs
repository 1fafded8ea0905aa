using AllStarProto;

/// <summary>
/// Asks for the award of one activity kind and step.
/// </summary>
public class GetActivityRewardCmd : NetworkCommand<sAwardFeastReq, sAwardFeastResp>
{
    public GetActivityRewardCmd() { }

    public void Send(int kind, int done, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sAwardFeastReq();
        req.kind = kind;
        req.done = done;

        parser.Send(req);
    }
}
