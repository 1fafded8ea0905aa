/// <summary>
/// Holds the AR search id typed by the user and the bag package waiting to be previewed in the AR
/// show scene.
/// </summary>
public class ARBagsMgr : Singleton<ARBagsMgr>
{
    public string _CurSearchID = string.Empty;
    private long _BagInfoID = 0;

    public void SetPreView(long bagInfoID)
    {
        _BagInfoID = bagInfoID;
    }

    public bool NeedPreView()
    {
        return _BagInfoID > 0;
    }

    public long GetBagInfoID()
    {
        return _BagInfoID;
    }

    public void Reset()
    {
        _BagInfoID = 0;
    }
}
