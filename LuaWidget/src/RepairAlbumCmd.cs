using AllStarProto;

/// <summary>
/// Sends the id of the album being repaired.
/// </summary>
public class RepairAlbumCmd : NetworkCommand<sRepairAlbumReq, sRepairAlbumResp>
{
    public RepairAlbumCmd() { }

    public void Send(long id, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sRepairAlbumReq();
        req.id = id;

        parser.Send(req);
    }
}
