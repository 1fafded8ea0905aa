/*
 * Loads an asset from a bundle named exactly as given, optionally over HTTP, with no folder
 * prefix.
 */
using UnityEngine;

public class CommonLoader : BaseLoader<CommonLoader>
{
    public void StartLoad(string bundle,string assetName, OnLoadedDelegate callback, object param = null,bool fromhttp = false)
    {
        StartCoroutine(IELoad(bundle, assetName, callback, param, fromhttp));
    }
}
