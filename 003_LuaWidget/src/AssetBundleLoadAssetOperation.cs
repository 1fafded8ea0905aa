using System;

/// <summary>
/// An asset load from AssetBundleManager: once the bundle and its dependencies are loaded it asks
/// the bundle for the asset of the type asked; it is done when the bundle has handed it out, or at
/// once when the bundle failed to download (the asset is then null).
/// </summary>
public class AssetBundleLoadAssetOperation : AssetBundleLoadOperation
{
    protected string m_AssetBundleName;
    protected string m_AssetName;
    protected Type m_Type;
    protected string m_DownloadingError;
    protected UnityEngine.AssetBundleRequest m_Request;

    public AssetBundleLoadAssetOperation(string bundleName, string assetName, Type type)
    {
        m_AssetBundleName = bundleName;
        m_AssetName = assetName;
        m_Type = type;
    }

    /// <summary>
    /// Returns false once nothing is left for the manager to do.
    /// </summary>
    public override bool Update()
    {
        if (m_Request != null)
        {
            return false;
        }
        LoadedAssetBundle bundle = MonoSingleton<AssetBundleManager>.Instance.GetLoadedAssetBundle(m_AssetBundleName, out m_DownloadingError);
        if (bundle != null)
        {
            m_Request = bundle.m_AssetBundle.LoadAssetAsync(m_AssetName, m_Type);
            return false;
        }
        return m_DownloadingError == null;
    }

    public override bool IsDone()
    {
        if (m_Request == null)
        {
            return m_DownloadingError != null;
        }
        return m_Request.isDone;
    }

    public T GetAsset<T>() where T : UnityEngine.Object
    {
        if (m_Request != null && m_Request.isDone)
        {
            return m_Request.asset as T;
        }
        return null;
    }
}
