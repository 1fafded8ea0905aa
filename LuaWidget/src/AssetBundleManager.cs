using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads asset bundles and scenes for the loaders. The bundles and their manifest (the bundle
/// "AssetBundles", asset "AssetBundleManifest") lie in the folder AssetBundles/, in the app's
/// StreamingAssets or at the HTTP address of the server (fromHttp). The manager loads the local
/// manifest when it starts and is ready once a manifest is loaded; StartInitManifest loads the
/// server's. Each bundle is fetched with WWW together with the bundles it depends on and is kept,
/// counted per user, until unloaded.
/// </summary>
public class AssetBundleManager : MonoSingleton<AssetBundleManager>
{
    public AssetBundleManifest AssetBundleManifestObject = null;

    const string ManifestBundle = "AssetBundles";

    Dictionary<string, LoadedAssetBundle> m_LoadedAssetBundles = new Dictionary<string, LoadedAssetBundle>();
    Dictionary<string, WWW> m_DownloadingWWWs = new Dictionary<string, WWW>();
    Dictionary<string, string> m_DownloadingErrors = new Dictionary<string, string>();
    Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]>();
    List<AssetBundleLoadOperation> m_InProgressOperations = new List<AssetBundleLoadOperation>();

    public bool isReady
    {
        get { return AssetBundleManifestObject != null; }
    }

    void Start()
    {
        StartCoroutine(InitManifest(false, null));
    }

    /// <summary>
    /// Loads the manifest from the server's address, then calls back; no call back when it fails.
    /// </summary>
    public void StartInitManifest(Action onInited)
    {
        StartCoroutine(InitManifest(true, onInited));
    }

    /// <summary>
    /// The local manifest is kept only while no other is loaded, so it never replaces the server's.
    /// The manifest bundle is unloaded once read, so each load fetches it from its own place.
    /// </summary>
    IEnumerator InitManifest(bool fromHttp, Action onInited)
    {
        while (m_DownloadingWWWs.ContainsKey(ManifestBundle) || m_LoadedAssetBundles.ContainsKey(ManifestBundle))
        {
            yield return null;
        }
        LoadAssetBundle(ManifestBundle, fromHttp, true);
        AssetBundleLoadAssetOperation request = new AssetBundleLoadAssetOperation(ManifestBundle, "AssetBundleManifest", typeof(AssetBundleManifest));
        m_InProgressOperations.Add(request);
        yield return StartCoroutine(request);
        AssetBundleManifest manifest = request.GetAsset<AssetBundleManifest>();
        UnloadAssetBundle(ManifestBundle, false);
        if (manifest == null)
        {
            ATrace.LogError("AssetBundleManifest not loaded" + (fromHttp ? " from " + AssetBundlePlatformPathManager.m_HttpServerIP : string.Empty));
            yield break;
        }
        if (fromHttp || AssetBundleManifestObject == null)
        {
            AssetBundleManifestObject = manifest;
        }
        if (onInited != null)
        {
            onInited();
        }
    }

    public AssetBundleLoadAssetOperation LoadAssetAsync(string assetBundleName, string assetName, Type type, bool fromHttp)
    {
        LoadAssetBundle(assetBundleName, fromHttp, false);
        AssetBundleLoadAssetOperation operation = new AssetBundleLoadAssetOperation(assetBundleName, assetName, type);
        m_InProgressOperations.Add(operation);
        return operation;
    }

    public AssetBundleLoadOperation LoadLevelAsync(string assetBundleName, string levelName, bool isAdditive, bool fromHttp)
    {
        LoadAssetBundle(assetBundleName, fromHttp, false);
        AssetBundleLoadOperation operation = new AssetBundleLoadLevelOperation(assetBundleName, levelName, isAdditive);
        m_InProgressOperations.Add(operation);
        return operation;
    }

    /// <summary>
    /// Fetches a bundle from the server and waits until it is loaded or has failed; with
    /// isLoadingAssetBundleManifest its dependencies are not fetched.
    /// </summary>
    public IEnumerator StartLoadBundleFromHttp(string assetBundleName, bool isLoadingAssetBundleManifest)
    {
        LoadAssetBundle(assetBundleName, true, isLoadingAssetBundleManifest);
        string error;
        while (GetLoadedAssetBundle(assetBundleName, out error) == null && error == null)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Drops one use of the bundle and of each bundle it depends on; a bundle with no use left is
    /// unloaded.
    /// </summary>
    public void UnloadAssetBundle(string assetBundleName, bool unloadAllLoadedObjects)
    {
        UnloadAssetBundleInternal(assetBundleName, unloadAllLoadedObjects);
        string[] dependencies;
        if (m_Dependencies.TryGetValue(assetBundleName, out dependencies))
        {
            foreach (string dependency in dependencies)
            {
                UnloadAssetBundleInternal(dependency, unloadAllLoadedObjects);
            }
            m_Dependencies.Remove(assetBundleName);
        }
    }

    void UnloadAssetBundleInternal(string assetBundleName, bool unloadAllLoadedObjects)
    {
        string error;
        LoadedAssetBundle bundle = GetLoadedAssetBundle(assetBundleName, out error);
        m_DownloadingErrors.Remove(assetBundleName);
        if (bundle == null || --bundle.m_ReferencedCount > 0)
        {
            return;
        }
        bundle.m_AssetBundle.Unload(unloadAllLoadedObjects);
        m_LoadedAssetBundles.Remove(assetBundleName);
    }

    /// <summary>
    /// Progress of the bundle's download: 1 once loaded, 0 when not being fetched.
    /// </summary>
    public float GetDownloadingWWWProgress(string assetBundleName)
    {
        WWW download;
        if (m_DownloadingWWWs.TryGetValue(assetBundleName, out download))
        {
            return download.progress;
        }
        return m_LoadedAssetBundles.ContainsKey(assetBundleName) ? 1f : 0f;
    }

    /// <summary>
    /// The bundle once it and all it depends on are loaded, else null; error tells of a failed
    /// download of any of them.
    /// </summary>
    public LoadedAssetBundle GetLoadedAssetBundle(string assetBundleName, out string error)
    {
        if (m_DownloadingErrors.TryGetValue(assetBundleName, out error))
        {
            return null;
        }
        LoadedAssetBundle bundle;
        if (!m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle))
        {
            return null;
        }
        string[] dependencies;
        if (m_Dependencies.TryGetValue(assetBundleName, out dependencies))
        {
            foreach (string dependency in dependencies)
            {
                if (m_DownloadingErrors.TryGetValue(dependency, out error))
                {
                    return null;
                }
                if (!m_LoadedAssetBundles.ContainsKey(dependency))
                {
                    return null;
                }
            }
        }
        return bundle;
    }

    string GetBundleURL(bool fromHttp)
    {
        if (fromHttp)
        {
            return AssetBundlePlatformPathManager.m_HttpServerIP + ManifestBundle + "/";
        }
        string prefix = Application.platform == RuntimePlatform.Android ? string.Empty : "file://";
        return prefix + Application.streamingAssetsPath + "/" + ManifestBundle + "/";
    }

    void LoadAssetBundle(string assetBundleName, bool fromHttp, bool isLoadingAssetBundleManifest)
    {
        bool loading = LoadAssetBundleInternal(assetBundleName, fromHttp);
        if (!loading && !isLoadingAssetBundleManifest && AssetBundleManifestObject != null)
        {
            string[] dependencies = AssetBundleManifestObject.GetAllDependencies(assetBundleName);
            m_Dependencies[assetBundleName] = dependencies;
            foreach (string dependency in dependencies)
            {
                LoadAssetBundleInternal(dependency, fromHttp);
            }
        }
    }

    /// <summary>
    /// Counts one more use of a bundle already loaded or being fetched (returns true), or starts
    /// fetching it (returns false).
    /// </summary>
    bool LoadAssetBundleInternal(string assetBundleName, bool fromHttp)
    {
        LoadedAssetBundle bundle;
        if (m_LoadedAssetBundles.TryGetValue(assetBundleName, out bundle))
        {
            bundle.m_ReferencedCount++;
            return true;
        }
        if (m_DownloadingWWWs.ContainsKey(assetBundleName))
        {
            return true;
        }
        m_DownloadingErrors.Remove(assetBundleName);
        m_DownloadingWWWs.Add(assetBundleName, new WWW(GetBundleURL(fromHttp) + assetBundleName));
        return false;
    }

    void Update()
    {
        List<string> finished = new List<string>();
        foreach (KeyValuePair<string, WWW> download in m_DownloadingWWWs)
        {
            WWW www = download.Value;
            if (!www.isDone)
            {
                continue;
            }
            finished.Add(download.Key);
            AssetBundle bundle = www.error == null ? AssetBundle.LoadFromMemory(www.bytes) : null;
            if (bundle == null)
            {
                m_DownloadingErrors[download.Key] = www.error ?? (download.Key + " is not a valid asset bundle.");
                ATrace.LogError("Failed downloading bundle " + download.Key + " from " + www.url + ": " + m_DownloadingErrors[download.Key]);
                continue;
            }
            m_LoadedAssetBundles[download.Key] = new LoadedAssetBundle(bundle);
        }
        foreach (string key in finished)
        {
            m_DownloadingWWWs[key].Dispose();
            m_DownloadingWWWs.Remove(key);
        }

        for (int i = 0; i < m_InProgressOperations.Count;)
        {
            if (!m_InProgressOperations[i].Update())
            {
                m_InProgressOperations.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
    }
}
