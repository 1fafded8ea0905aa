using AllStarProto;

/// <summary>
/// Response type on both sides: only receives activity updates the server pushes.
/// </summary>
public class SetActivityCmd : NetworkCommand<sSetFeastResp, sSetFeastResp>
{
    public SetActivityCmd() { }
}
