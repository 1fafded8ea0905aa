/// <summary>
/// An asset load from AssetBundleManager. It is done at once; with no bundle shipped its asset is
/// a blank placeholder: an inactive GameObject named after the asset, holding only what the model
/// loader and the character states use: an Animator, a Rigidbody, a CharacterMoveController, the head bone path
/// and an empty skinned mesh named after the asset, bound to Root_M (the outfit takes a part by name).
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
        go.AddComponent<UnityEngine.Rigidbody>();
        go.AddComponent<CharacterMoveController>();
        UnityEngine.Transform bone = go.transform;
        foreach (string name in "DeformationSystem/Root_M/BackA_M/Chest_M/Neck_M/Head_M".Split('/'))
        {
            UnityEngine.Transform child = new UnityEngine.GameObject(name).transform;
            child.parent = bone;
            bone = child;
        }
        var mesh = new UnityEngine.GameObject(assetName).AddComponent<UnityEngine.SkinnedMeshRenderer>();
        mesh.transform.parent = go.transform;
        mesh.rootBone = go.transform.Find("DeformationSystem/Root_M");
        return go as T;
    }
}
