using AllStarProto;

/// <summary>
/// Response type on both sides: only receives quota and cool-down updates the server pushes.
/// </summary>
public class UpdateQuotaCdCmd : NetworkCommand<sSetQuotaCdResp, sSetQuotaCdResp>
{
    public UpdateQuotaCdCmd() { }
}
