/*
 * Loads character assets through the shared IELoad pipeline from bundles prefixed with
 * "character/"; the entry points differ only in which asset name they pass, and the portrait one
 * always uses the headicon field.
 */
using UnityEngine;

/// <summary>
/// 人物资源加载器
/// </summary>
/// 

public class CharacterLoader : BaseLoader<CharacterLoader>
{
    /// <summary>
    /// The prefix is joined directly to the name, so it carries its own trailing slash: "hero"
    /// becomes "character/hero".
    /// </summary>
    public string assetBundleFolder = "character/";

    public string headicon = "headicon";
    
   

    public void StartLoad(string bundleName,string assetName, OnLoadedDelegate callback, object callbackparam = null)
    {
        StartCoroutine(IELoad(GetFullBundleName(bundleName), assetName, callback, callbackparam));
    }

    public void StartLoadMaterial(string bundleName, string mat, OnLoadedDelegate callback, object callbackparam = null)
    {
        StartCoroutine(IELoad(GetFullBundleName(bundleName), mat, callback, callbackparam));
    }

    public void StartLoadTexture(string bundleName, string tex, OnLoadedDelegate callback, object callbackparam = null)
    {
        StartCoroutine(IELoad(GetFullBundleName(bundleName), tex, callback, callbackparam));
    }

    /// <summary>
    /// The asset name is always the headicon field, so a portrait is looked up under that same name
    /// in every bundle.
    /// </summary>
    public void StartLoadPortrait( string bundleName, OnLoadedDelegate callback, object callbackparam = null)
    {
        StartCoroutine(IELoad(GetFullBundleName(bundleName), headicon, callback, callbackparam));   
    }



    private string GetFullBundleName(string bundleName)
    {
        return assetBundleFolder + bundleName;
    }

    /// <summary>
    /// Holds a renderer and its part data as a single object, which matches the single object
    /// callbackparam.
    /// </summary>
    public class MaterialLoadParam
    {
        public Renderer renderer;
        public CharacterAvaterPartData data;

        public MaterialLoadParam(Renderer r, CharacterAvaterPartData d)
        {
            renderer = r;
            data = d;
        }
    }

}
