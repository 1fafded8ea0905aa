using AllStarProto;

/// <summary>
/// Asks for the album list; the request has no fields.
/// </summary>
public class GetAlbumCmd : NetworkCommand<sGetAlbumReq, sGetAlbumResp>
{
    public GetAlbumCmd() { }

    public void Send(OnReceiveDelegate cb)
    {
        RegisterListen(cb);

        var req = new sGetAlbumReq();

        parser.Send(req);
    }
}
