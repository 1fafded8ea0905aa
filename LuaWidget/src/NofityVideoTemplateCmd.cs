using AllStarProto;

/// <summary>
/// Tells the server which template a video was made from; no reply is awaited.
/// </summary>
public class NofityVideoTemplateCmd : NetworkCommand<sNotifyVideoTemplateReq, sNotifyVideoTemplateReq>
{
    public NofityVideoTemplateCmd() { }

    public void Send(int id, string name, string starName, string floderName)
    {
        var req = new sNotifyVideoTemplateReq();
        req.id = id;
        req.name = name;
        req.starname = starName;
        req.folder = floderName;

        parser.Send(req);
    }
}
