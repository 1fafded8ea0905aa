using AllStarProto;

/// <summary>
/// Tells the server whether a player template was downloaded and unzipped; no reply is awaited.
/// </summary>
public class NotifyServerUserScanPhoto : NetworkCommand<sNotifyDownPlayerTemplateReq, sNotifyDownPlayerTemplateReq>
{
    public NotifyServerUserScanPhoto() { }

    public void Send(string pass, string tempId, string tempName, string tempType, bool downOk, bool unZipOk)
    {
        if (string.IsNullOrEmpty(pass) || string.IsNullOrEmpty(tempType))
        {
            ATrace.LogError("pass is nil or tempType is nil");
            return;
        }

        var req = new sNotifyDownPlayerTemplateReq();
        req.pass = long.Parse(pass);
        req.templateid = int.Parse(tempId);
        req.name = tempName;
        req.kind = int.Parse(tempType);
        req.downOk = downOk;
        req.unZipOk = unZipOk;

        parser.Send(req);
    }
}
