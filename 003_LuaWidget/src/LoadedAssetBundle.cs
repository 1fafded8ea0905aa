using UnityEngine;

/// <summary>
/// A bundle held by AssetBundleManager; m_AssetBundle is null while no bundle ships.
/// </summary>
public class LoadedAssetBundle
{
    public AssetBundle m_AssetBundle;
}
