/*
 * Loads misc-system scenes through IELoadLevel from bundles under "miscsystem_scene/", and prefabs
 * through IELoad from bundles under "miscsystem_prefab/".
 */
using UnityEngine;


/// <summary>
/// 综合系统加载器，场景文件夹要与prefab文件夹分隔开
/// </summary>
public class MisicSystemLoader : BaseLoader<MisicSystemLoader>
{
    public string assetBundleFolder = "miscsystem_prefab/";
    public string assetBundleSceneFolder = "miscsystem_scene/";

    /// <summary>
    /// The scene name doubles as the bundle suffix: "shop" loads scene "shop" from bundle
    /// "miscsystem_scene/shop", and fromhttp is passed on.
    /// </summary>
    public void StartLoadLevel(string assetName, OnLoadedDelegate callback, object param, bool additive, bool fromhttp)
    {
        StartCoroutine(IELoadLevel(GetFullBundleSceneName(assetName), assetName, callback, param, additive, fromhttp));
    }

    /// <summary>
    /// The first argument names the bundle suffix and the second names the asset inside that
    /// bundle.
    /// </summary>
    public void StartLoadPrefab(string exercisename, string assetname, OnLoadedDelegate callback, object param, bool fromhttp)
    {
        StartCoroutine(IELoad(GetFullBundleName(exercisename), assetname, callback, param,fromhttp));
    }

    private string GetFullBundleName(string exercisename)
    {
        return assetBundleFolder + exercisename;
    }   

    private string GetFullBundleSceneName(string exercisename)
    {
        return assetBundleSceneFolder + exercisename;
    }

}
