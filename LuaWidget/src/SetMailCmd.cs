using AllStarProto;

/// <summary>
/// Response type on both sides: only receives mail the server pushes.
/// </summary>
public class SetMailCmd : NetworkCommand<sSetMailResp, sSetMailResp>
{
    public SetMailCmd() { }
}
