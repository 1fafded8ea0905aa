using AllStarProto;

/// <summary>
/// Tells the server whether a star title package was downloaded and unzipped; no reply is awaited.
/// </summary>
public class NotifyServerDownloadCmd : NetworkCommand<sNotifyDownStarTitleReq, sNotifyDownStarTitleReq>
{
    public NotifyServerDownloadCmd() { }

    public void Send(string star, string title, bool downOk, bool unZipOk)
    {
        var req = new sNotifyDownStarTitleReq();
        req.name = star;
        req.title = title;
        req.downOk = downOk;
        req.unZipOk = unZipOk;

        parser.Send(req);
    }
}
