using AllStarProto;

/// <summary>
/// Removes the title at this order.
/// </summary>
public class RemoveTitleCmd : NetworkCommand<sRemoveTitleReq, sRemoveTitleResp>
{
    public RemoveTitleCmd() { }

    public void Send(int order, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sRemoveTitleReq();
        req.order = order;

        parser.Send(req);
    }
}
