using AllStarProto;

/// <summary>
/// Tells the server which template is ready; no reply is awaited.
/// </summary>
public class NofityReadyTemplateCmd : NetworkCommand<sNotifyReadyTemplateReq, sNotifyReadyTemplateReq>
{
    public NofityReadyTemplateCmd() { }

    public void Send(int id, string name)
    {
        var req = new sNotifyReadyTemplateReq();
        req.id = id;
        req.name = name;

        parser.Send(req);
    }
}
