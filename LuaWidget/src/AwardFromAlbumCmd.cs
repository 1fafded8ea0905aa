using AllStarProto;

/// <summary>
/// Asks for the award of one album by its id.
/// </summary>
public class AwardFromAlbumCmd : NetworkCommand<sAwardAlbumReq, sAwardAlbumResp>
{
    public AwardFromAlbumCmd() { }

    public void Send(long id, OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sAwardAlbumReq();
        req.id = id;

        parser.Send(req);
    }
}
