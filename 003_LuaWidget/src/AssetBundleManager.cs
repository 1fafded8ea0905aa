using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Loads asset bundles and scenes for the loaders. This build ships no asset bundle and no
/// manifest: the manager is always ready, an asset load completes at once with a blank
/// placeholder, and a scene load is skipped.
/// </summary>
public class AssetBundleManager : MonoSingleton<AssetBundleManager>
{
    public AssetBundleManifest AssetBundleManifestObject = null;

    public bool isReady
    {
        get { return true; }
    }

    public void StartInitManifest(Action onInited)
    {
        if (onInited != null)
        {
            onInited();
        }
    }

    public AssetBundleLoadAssetOperation LoadAssetAsync(string assetBundleName, string assetName, Type type, bool fromHttp)
    {
        return new AssetBundleLoadAssetOperation { assetName = assetName };
    }

    public AssetBundleLoadOperation LoadLevelAsync(string assetBundleName, string levelName, bool isAdditive, bool fromHttp)
    {
        return null;
    }

    public IEnumerator StartLoadBundleFromHttp(string assetBundleName, bool isLoadingAssetBundleManifest)
    {
        yield break;
    }

    public void UnloadAssetBundle(string assetBundleName, bool unloadAllLoadedObjects)
    {
    }

    public float GetDownloadingWWWProgress(string assetBundleName)
    {
        return 1f;
    }

    public LoadedAssetBundle GetLoadedAssetBundle(string assetBundleName, out string error)
    {
        error = null;
        return new LoadedAssetBundle();
    }
}
