/// <summary>
/// Empty singleton with no data or members of its own.
/// </summary>
public class ARSystemConfig : Singleton<ARSystemConfig>
{
}
