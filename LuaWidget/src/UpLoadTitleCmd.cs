using AllStarProto;

/// <summary>
/// Registers an uploaded title: owner pass, template id, order and name.
/// </summary>
public class UpLoadTitleCmd : NetworkCommand<sUpLoadTitleReq, sUpLoadTitleResp>
{
    public UpLoadTitleCmd() { }

    public void Send(long pass, int templateid, int order, string name, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sUpLoadTitleReq();
        req.pass = pass;
        req.templateid = templateid;
        req.order = order;
        req.name = name;

        parser.Send(req);
    }
}
