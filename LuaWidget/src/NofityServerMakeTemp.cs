using AllStarProto;

/// <summary>
/// Tells the server that a template was made, with its words and whether it keeps sound and image;
/// no reply is awaited.
/// </summary>
public class NofityServerMakeTemp : NetworkCommand<sNotifyTemplateReq, sNotifyTemplateReq>
{
    public NofityServerMakeTemp() { }

    public void Send(string tempid, string tempName, int tempKind, string editWord, bool isSound, bool isImage)
    {
        var req = new sNotifyTemplateReq();
        req.id = int.Parse(tempid);
        req.name = tempName;
        req.kind = tempKind;
        req.edit = editWord;
        req.sound = isSound;
        req.image = isImage;

        parser.Send(req);
    }
}
