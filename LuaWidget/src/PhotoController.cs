/*
 * Front end for picking or taking a photo: each method records the caller's callbacks and starts
 * the matching request on the AndroidPluginController singleton, passing its own OnLoadedTexture
 * as the completion callback. The cancel callback goes straight through to the plugin.
 */
using UnityEngine;

public class PhotoController : MonoSingleton<PhotoController> {

    /// <summary>
    /// 照片加载完成时的回调
    /// </summary>
    /// <param name="obj">照片Texture</param>
    /// <param name="param">可选参数</param>
    public delegate void OnPhotoDelegate(object obj,object param);
    /// <summary>
    /// 退出拍照
    /// </summary>
    public delegate void OnPhotoCancel();

    /// <summary>
    /// Replaced by each request, so only the latest caller receives the photo.
    /// </summary>
    private OnPhotoDelegate photoDelegateCallback;
    private OnPhotoCancel photoCancelCallback;
    private string _JPEGName=string.Empty;
    /// <summary>
    /// 拍照
    /// </summary>
    public void TakePhoto(OnPhotoDelegate cb, OnPhotoCancel cancalcb, object texture = null,string jpgName = "image")
    {
        photoDelegateCallback = cb;
        photoCancelCallback = cancalcb;
        // Passing the same OnLoadedTexture method each time lets the plugin's remove-then-add drop
        // a previous subscription instead of stacking them.
        MonoSingleton<AndroidPluginController>.Instance.OpenTakePhotoCamera(OnLoadedTexture, cancalcb, jpgName);
    }
    /// <summary>
    /// 打开相册
    /// </summary>
    public void OpenGallery(OnPhotoDelegate cb, OnPhotoCancel cancalcb, object texture = null, string jpgName = "image")
    {
        photoDelegateCallback = cb;
        photoCancelCallback = cancalcb;
        MonoSingleton<AndroidPluginController>.Instance.OpenGallery(OnLoadedTexture, cancalcb, jpgName);
    }
    /// <summary>
    /// 打开相册
    /// </summary>
    public void OpenGalleryJust(OnPhotoDelegate cb, OnPhotoCancel cancalcb, object texture = null, string jpgName = "image")
    {
        photoDelegateCallback = cb;
        photoCancelCallback = cancalcb;
        MonoSingleton<AndroidPluginController>.Instance.OpenGalleryJust(OnLoadedTexture, cancalcb, jpgName);
    }

    private void OnLoadedTexture(object obj,object param)
    {
        if (photoDelegateCallback != null)
            photoDelegateCallback(obj,param);
        // Cleared after use, so a second completion without a new request reaches no caller.
        photoDelegateCallback = null;
    }


}
