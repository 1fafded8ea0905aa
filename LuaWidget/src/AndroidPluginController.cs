/*
 * Bridges Unity to Java code on Android for picking or taking a photo, plus a few activity and
 * camera calls. Each call gets the current activity from UnityPlayer and invokes a method on it or
 * on a static Java helper class. A photo request subscribes the caller's callback to
 * OnActivityEndedCallback and keeps the cancel callback. The private string handlers
 * OnChoosePhotoMessgae and OnPhotoCancelMessage take the outcome. A chosen photo is read from
 * persistent data by the LoadTexture coroutine, stored in _Texture and handed to every subscriber,
 * and the event is then emptied.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Android插件器件
/// </summary>
public class AndroidPluginController: MonoSingleton<AndroidPluginController>
{

    [HideInInspector]
    public Texture _Texture = null;
    public delegate void OnActivityEndedDelegate(object obj,object param);
    public event OnActivityEndedDelegate OnActivityEndedCallback;

    /// <summary>
    /// Cancel callback of the latest photo request; each new request replaces it and a chosen photo
    /// clears it.
    /// </summary>
    PhotoController.OnPhotoCancel _photocancelcb = null;

    /// <summary>
    /// 打开摄像头
    /// </summary>
    public void OpenTakePhotoCamera(AndroidPluginController.OnActivityEndedDelegate cb, PhotoController.OnPhotoCancel cancelcb, string jpgName = "image")
    {
        // Removing before adding keeps the same delegate from being subscribed twice when a
        // request is repeated, so it is not invoked twice when the photo arrives.
        OnActivityEndedCallback -= cb;
        OnActivityEndedCallback += cb;
        _photocancelcb = cancelcb;
        AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");   
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");  
        jo.Call ("OpenTakePhotoCamera",jpgName);   
    }

    /// <summary>
    /// 打开相册
    /// </summary>
    public void OpenGallery(AndroidPluginController.OnActivityEndedDelegate cb, PhotoController.OnPhotoCancel cancelcb, string jpgName = "image")
    {
        OnActivityEndedCallback -= cb;
        OnActivityEndedCallback += cb;
        _photocancelcb = cancelcb;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("OpenGallery",jpgName);
    }

    /// <summary>
    /// 只打开相册
    /// </summary>
    public void OpenGalleryJust(AndroidPluginController.OnActivityEndedDelegate cb, PhotoController.OnPhotoCancel cancelcb, string jpgName = "image")
    {
        OnActivityEndedCallback -= cb;
        OnActivityEndedCallback += cb;
        _photocancelcb = cancelcb;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("OpenGalleryJust", jpgName);
    }

    public void NotifyRefreshGallery(string jpgName = "image")
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("NotifyRefreshGallery", jpgName);
    }

    public void NofifyScanPhotoShop()
    {
        AndroidJavaClass jd = new AndroidJavaClass("com.bl.art.AndroidHelp");
        jd.CallStatic("NotifyScanPhoto");
    }

    //图片处理
    void OnChoosePhotoMessgae(string str)
    {
        // The load finishes frames later; the cancel callback is cleared now, so a later cancel
        // message does nothing for this request.
        StartCoroutine(LoadTexture(str));
        _photocancelcb = null;
    }

    //图片选择取消了
    void OnPhotoCancelMessage(string str)
    {
        if (_photocancelcb != null)
            _photocancelcb();
    }

    IEnumerator LoadTexture(string name)
    {
        yield return new WaitForEndOfFrame();

        string path = "file://" + Application.persistentDataPath + "/Zip/Star/temp/temp/" + name;
        ATrace.Log("Path : " + path);
        WWW www = new WWW(path);
        // Yields one frame at a time until the file read completes.
        while (!www.isDone)
        {
            yield return 0;
        }
        _Texture = www.texture;
        www.Dispose();
        if (OnActivityEndedCallback != null)
        {
            OnActivityEndedCallback(_Texture, null);
            // Clearing the event after firing means each subscription serves one photo; the next
            // request must subscribe again.
            OnActivityEndedCallback = null;
        }
    }

    public void OpenMetaioActivity()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass jh = new AndroidJavaClass("com.bl.art.MainActivity");
        jh.CallStatic("OpenMetaioActivity", jo);
    }

    public void OpenBackToMainActivity()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass jh = new AndroidJavaClass("com.bl.art.MainActivity");
        jh.CallStatic("OpenBackToMainActivity", jo);
    }

    public void CameraFocus()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass je = new AndroidJavaClass("com.metaio.sdk.jni.IMetaioSDKAndroid");
        // A null result means no camera is available, which is logged instead of changing focus.
        AndroidJavaObject camera = je.CallStatic<AndroidJavaObject>("getCamera",jo);

        if (camera != null)
        {
            AndroidJavaObject parameters = camera.Call<AndroidJavaObject>("getParameters");
            string focusmode = parameters.GetStatic<string>("FOCUS_MODE_CONTINUOUS_PICTURE");
            // The focus mode is set on a parameters object and only takes effect once that object
            // is passed back with setParameters.
            parameters.Call("setFocusMode", focusmode);
            camera.Call("setParameters", parameters);
        }
        else
        {
            Debug.LogError("metaioSDK.enableAutoFocus: Camera not available");
        }
    }

}
