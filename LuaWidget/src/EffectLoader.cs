/*
 * Loads effect assets through IELoad, putting assetBundleFolder in front of each bundle name.
 */
using UnityEngine;

public class EffectLoader : BaseLoader<EffectLoader>
{
    /// <summary>
    /// This is empty by default, so bundle names pass through unchanged unless the field is set.
    /// </summary>
    public string assetBundleFolder = string.Empty;

    public void StartLoad(string bundleName, string assetName, OnLoadedDelegate callback, object callbackparam = null)
    {
        StartCoroutine(IELoad(GetFullBundleName(bundleName), assetName, callback, callbackparam));
    }

    private string GetFullBundleName(string bundleName)
    {
        return assetBundleFolder + bundleName;
    }
}
