using System;

/// <summary>
/// An asset load from AssetBundleManager: it asks the bundle for the asset of the type asked; the
/// asset is null when the bundle failed to download.
/// </summary>
public class AssetBundleLoadAssetOperation : AssetBundleRequestOperation
{
    protected string m_AssetName;
    protected Type m_Type;

    public AssetBundleLoadAssetOperation(string bundleName, string assetName, Type type)
    {
        m_AssetBundleName = bundleName;
        m_AssetName = assetName;
        m_Type = type;
    }

    protected override UnityEngine.AsyncOperation Begin(LoadedAssetBundle bundle)
    {
        return bundle.m_AssetBundle.LoadAssetAsync(m_AssetName, m_Type);
    }

    public T GetAsset<T>() where T : UnityEngine.Object
    {
        if (m_Request != null && m_Request.isDone)
        {
            return ((UnityEngine.AssetBundleRequest)m_Request).asset as T;
        }
        return null;
    }
}
