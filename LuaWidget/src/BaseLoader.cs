/*
 * Gives each derived loader a per-type singleton, found in the scene or created on demand, and a
 * coroutine pipeline that loads one asset or scene from a bundle and reports back through
 * OnLoadedDelegate. Asset loads wait until AssetBundleManager is ready and are tracked in
 * _LoadedObjectDic under a tick key. IELoad registers the key, Load writes its result into that
 * key only if the key still exists, and IELoad then hands the result to the callback and drops the
 * key. CancelIELoad removes a key while the load is running, so both the store and the callback
 * are skipped. Scene loads use no key, and IELoadLevel always calls back with a null object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class BaseLoader<T> : MonoBehaviour where T : MonoBehaviour
{
    /// <summary>
    /// The first argument is the loaded object, which is null for scenes and failed loads; the
    /// second is the caller's parameter, returned unchanged.
    /// </summary>
    public delegate void OnLoadedDelegate(object objloaded ,object callbackparam); 

    private static object _lock = new object();

    /// <summary>
    /// These statics live in a generic class, so each T has its own flag, lock and instance.
    /// </summary>
    private static bool applicationIsQuitting = false;

    protected static T _instance;
    
    
    
    /// <summary>
    /// A null _instance is first looked up in the scene. If more than one component of T exists, an
    /// error is logged and the found one is returned. If none exists, a new GameObject named
    /// "(singleton) " plus the type name gets the component and survives scene loads. Once
    /// OnDestroy has set the quit flag, this getter logs a warning and returns null.
    /// </summary>
    public static T Instance
    {
        get
        {
            if (applicationIsQuitting) {
                Debug.LogWarning("[Singleton] Instance '"+ typeof(T) +
                    "' already destroyed on application quit." +
                                   " Won't create again - returning null.");
                return null;
            }

            lock (_lock)
            {
                if (_instance == null)
                {
                    _instance = (T)FindObjectOfType(typeof(T));

                    if (FindObjectsOfType(typeof(T)).Length > 1)
                    {
                        Debug.LogError("[Singleton] Something went really wrong " +
                                       " - there should never be more than 1 singleton!" +
                                       " Reopenning the scene might fix it.");
                        return _instance;
                    }

                    if (_instance == null)
                    {
                        GameObject singleton = new GameObject();
                        _instance = singleton.AddComponent<T>();
                        singleton.name = "(singleton) " + typeof(T).ToString();

                        DontDestroyOnLoad(singleton);

                        Debug.Log("[Singleton] An instance of " + typeof(T) + 
                            " is needed in the scene, so '" + singleton +
                                  "' was created with DontDestroyOnLoad.");
                    }
                    else {
                        Debug.Log("[Singleton] Using instance already created: " +
                                  _instance.gameObject.name);
                    }
                }
                
                return _instance;
            }
        }
    }

    /// <summary>
    /// Destroying any component of this type sets the quit flag, so Instance returns null for this
    /// T from then on.
    /// </summary>
    public void OnDestroy()
    {
        applicationIsQuitting = true;
        _instance = null;
        _lock = null;
    }

       
    
    /// <summary>
    /// Maps a tick key to a loaded object. A null value means the load is pending or failed; a
    /// missing key means nothing is pending under it or the load was canceled.
    /// </summary>
    protected Dictionary<long, Object> _LoadedObjectDic = new Dictionary<long, Object>();

    /// <summary>
    /// Runs nested inside IELoad and never invokes the callback itself; it only fills the
    /// dictionary entry.
    /// </summary>
    protected IEnumerator Load(string assetBundleName, string assetName, long timestamp, bool fromHttp)
    {
        ATrace.Log("Start to load " + assetName + " at frame " + Time.frameCount);


        var request = AssetBundleManager.Instance.LoadAssetAsync(assetBundleName, assetName, typeof(Object) ,fromHttp);
        // A null request means nothing will load, so the entry stays null and the callback later
        // receives null.
        if (request == null)
        {
            if (_LoadedObjectDic.ContainsKey(timestamp))
            {
                _LoadedObjectDic[timestamp] = null;
            }
            ATrace.LogError("Load Asset Failed - bundle:" + assetBundleName + " - asset:" + assetName);
            yield break;
        }
        
        yield return StartCoroutine(request);
        Object prefab = request.GetAsset<Object>();

        Debug.Log(assetName + ((prefab == null) ? " isn't" : " is") + " loaded successfully at frame " + Time.frameCount );

        // This check keeps a load that CancelIELoad removed from being re-added to the dictionary.
        if (_LoadedObjectDic.ContainsKey(timestamp))
        {
            _LoadedObjectDic[timestamp] = prefab;
        }
    }

    /// <summary>
    /// If the manager returns no request, the coroutine ends at once and IELoadLevel carries on as
    /// if the scene had loaded.
    /// </summary>
    protected IEnumerator LoadLevel(string assetBundleName, string levelName, bool isAdditive, bool fromHttp)
    {        
        Debug.Log("Start to load scene " + levelName + " at frame " + Time.frameCount );       
        var request = AssetBundleManager.Instance.LoadLevelAsync(assetBundleName, levelName, isAdditive, fromHttp);
        if (request == null)
            yield break;
        yield return StartCoroutine(request);        
        Debug.Log("Finish loading scene " + levelName + " at frame " + Time.frameCount );
    }


    protected void Update()
    {
        
    }

    /// <summary>
    /// Starts from the current time in ticks and steps by one until the key is free. For example,
    /// if the clock reads 500 and 500 and 501 are taken, it returns 502.
    /// </summary>
    public long GenerateTick()
    {
        long timestamp = System.DateTime.Now.Ticks;
        while(_LoadedObjectDic.ContainsKey(timestamp))
        {
            ++timestamp;
        }

        return timestamp;
    }

    /// <summary>
    /// Removing the key before Load finishes makes Load skip storing the result and makes IELoad
    /// skip the callback.
    /// </summary>
    protected void CancelIELoad(long tick)
    {
        if (_LoadedObjectDic.ContainsKey(tick))
        {
            _LoadedObjectDic.Remove(tick);
        }
    }
    
    /// <summary>
    /// A timestamp of 0 means one is generated here; a caller that passes its own from GenerateTick
    /// can later cancel with it.
    /// </summary>
    protected IEnumerator IELoad(string bundleName, string assetName, OnLoadedDelegate callback, object callbackparam, bool fromhttp = false, long timestamp = 0)
    {
        if (timestamp == 0)
        {
            timestamp = GenerateTick();
        }
        // The key is registered before any yield, so it already exists when Load finishes.
        _LoadedObjectDic[timestamp] = null;

        // On an empty name the callback is never invoked.
        if (bundleName == string.Empty || assetName == string.Empty)
        {
            ATrace.LogError("AssetBundle Name or Asset Empty");
            yield break;
        }

        // Polls once per frame until the manager is ready.
        while (!AssetBundleManager.Instance.isReady)
            yield return null;
        
        yield return StartCoroutine(Load(bundleName, assetName, timestamp, fromhttp));
        
        // A failed load still calls back, with a null object; the key is removed afterwards.
        if (callback != null && _LoadedObjectDic.ContainsKey(timestamp))
        {
            callback(_LoadedObjectDic[timestamp],callbackparam);
            _LoadedObjectDic.Remove(timestamp);
        }

    }



    protected IEnumerator IELoadLevel(string bundleName, string assetName, OnLoadedDelegate callback, object param, bool bAdditive, bool fromhttp = false)
    {
        // Unlike IELoad, this waits for readiness before it checks the names.
        while (!AssetBundleManager.Instance.isReady)
            yield return null;

        // Empty names still produce a callback, with a null object.
        if (bundleName == string.Empty || assetName == string.Empty)
        {
            if (callback != null)
            {
                callback(null, param);
            }

            yield break;
        }

        yield return StartCoroutine(LoadLevel(bundleName, assetName, bAdditive,fromhttp));

        
        // The bundle is unloaded after the scene has loaded, with false passed to the manager.
        AssetBundleManager.Instance.UnloadAssetBundle(bundleName, false);
        
        if (callback != null)
        {
            callback(null, param);
        }
    }


}
