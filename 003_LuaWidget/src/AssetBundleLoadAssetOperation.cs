/// <summary>
/// An asset load from AssetBundleManager. It is done at once and holds no asset.
/// </summary>
public class AssetBundleLoadAssetOperation : AssetBundleLoadOperation
{
    public override bool Update()
    {
        return false;
    }

    public override bool IsDone()
    {
        return true;
    }

    public T GetAsset<T>() where T : UnityEngine.Object
    {
        return null;
    }
}
