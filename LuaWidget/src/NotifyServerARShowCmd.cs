using AllStarProto;

/// <summary>
/// Tells the server that an AR show of this star, title and image ran; no reply is awaited.
/// </summary>
public class NotifyServerARShowCmd : NetworkCommand<sNotifyArShowImageReq, sNotifyArShowImageReq>
{
    public NotifyServerARShowCmd() { }

    public void Send(string star, string title, string image)
    {
        var req = new sNotifyArShowImageReq();
        req.name = star;
        req.title = title;
        req.image = image;

        parser.Send(req);
    }
}
