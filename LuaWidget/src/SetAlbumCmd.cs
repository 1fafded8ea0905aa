using AllStarProto;

/// <summary>
/// Response type on both sides: only receives album updates the server pushes.
/// </summary>
public class SetAlbumCmd : NetworkCommand<sSetAlbumResp, sSetAlbumResp>
{
    public SetAlbumCmd() { }
}
