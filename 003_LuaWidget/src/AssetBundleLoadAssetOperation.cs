/// <summary>
/// An asset load from AssetBundleManager. It is done at once; with no bundle shipped its asset is
/// a blank placeholder: an inactive GameObject named after the asset, holding only what the model
/// loader and the character states use: an Animator, a CharacterMoveController and the head bone path.
/// </summary>
public class AssetBundleLoadAssetOperation : AssetBundleLoadOperation
{
    public string assetName;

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
        var go = new UnityEngine.GameObject(assetName);
        go.SetActive(false);
        go.AddComponent<UnityEngine.Animator>();
        go.AddComponent<CharacterMoveController>();
        UnityEngine.Transform bone = go.transform;
        foreach (string name in "DeformationSystem/Root_M/BackA_M/Chest_M/Neck_M/Head_M".Split('/'))
        {
            UnityEngine.Transform child = new UnityEngine.GameObject(name).transform;
            child.parent = bone;
            bone = child;
        }
        return go as T;
    }
}
