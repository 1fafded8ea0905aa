/*
 * Loads a scene from the bundle "scene/" plus the same name, through IELoadLevel.
 */
using UnityEngine;

/// <summary>
/// 场景专用加载器
/// </summary>
/// 

public class SceneLoader : BaseLoader<SceneLoader> {
    
    public string assetBundleFolder = "scene/";
   

    /// <summary>
    /// Additive by default and never over HTTP. "city" loads scene "city" from "scene/city", and
    /// the string param reaches the callback as an object.
    /// </summary>
    public void StartLoad(string assetName, OnLoadedDelegate callback, string param, bool bAdditive = true)
    {
        StartCoroutine(IELoadLevel(GetFullBundleName(assetName), assetName, callback, param,bAdditive));
    }

    private string GetFullBundleName(string assetName)
    {
        return assetBundleFolder + assetName;
    }
}
