using AllStarProto;

/// <summary>
/// Tells the server what the user shared and where; no reply is awaited.
/// </summary>
public class NofityServerUserShareCmd : NetworkCommand<sNotifyShareReq, sNotifyShareReq>
{
    public NofityServerUserShareCmd() { }

    public void Send(int kind, int id, string name, string starName, string floderName, int shareType)
    {
        var req = new sNotifyShareReq();
        req.kind = kind;
        req.id = id;
        req.name = name;
        req.starname = starName;
        req.folder = floderName;
        req.type = shareType;

        parser.Send(req);
    }
}
