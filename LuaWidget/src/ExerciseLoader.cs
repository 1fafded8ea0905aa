/*
 * Loads exercise scenes through IELoadLevel, and per-exercise prefabs and shared objects through
 * IELoad, each from its own bundle location.
 */
using UnityEngine;

public class ExerciseLoader : BaseLoader<ExerciseLoader>
{
    public string assetBundleFolder = "exercise_prefab/";
    public string assetBundleSceneFolder = "exercise_scene/";
    /// <summary>
    /// It has no trailing slash because it is used as a whole bundle name, not as a prefix.
    /// </summary>
    public string assetBundleCommonFolder = "exercise_common";

    /// <summary>
    /// The scene name doubles as the bundle suffix: "gym" loads scene "gym" from bundle
    /// "exercise_scene/gym", and IELoadLevel unloads that bundle afterwards.
    /// </summary>
    public void StartLoadLevel(string assetName, OnLoadedDelegate callback, object param, bool additive,bool fromhttp)
    {
        StartCoroutine(IELoadLevel(GetFullBundleSceneName(assetName), assetName, callback, param, additive,fromhttp));
    }

    public void StartLoadPrefab( string exercisename, string assetname, OnLoadedDelegate callback, object param = null, bool fromhttp = false)
    {
        StartCoroutine(IELoad(GetFullBundleName(exercisename), assetname, callback, param,fromhttp));       
    }

    public void StartLoadCommonObject(string assetname,OnLoadedDelegate callback, object param ,bool fromhttp)
    {
        // Every common object comes from the one bundle "exercise_common"; only the asset name
        // varies.
        StartCoroutine(IELoad(assetBundleCommonFolder, assetname, callback, param,fromhttp));   
        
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
