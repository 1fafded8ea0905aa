/*
 * Shows a photo on a renderer's shared material. SetItemData loads the item's jpg from its star
 * package on the device, and SetTemplateData reuses a photo already held by UploadDataTool.
 * TakePhoto and OpenGallery pass the current texture and _PhotoName to PhotoController. A chosen
 * photo arrives in OnLoadedTexture, which shows it, stores it back in UploadDataTool and restarts
 * the upload UI camera. OnPhotoCancel restarts the camera only when no texture has arrived.
 */
using UnityEngine;

/// <summary>
/// 图片播放装置
/// </summary>
public class PhotoTheater : ReactionTheater
{
    public Renderer _UITextureLogo;    //控制图片的材质
    /// <summary>
    /// Cleared before each capture and set by OnLoadedTexture, so a cancel callback that comes
    /// after a successful load does nothing.
    /// </summary>
    bool hasLoad = false;

    protected bool _hasSelectImage;

    /// <summary>
    /// 图片名称
    /// </summary>
    protected string _PhotoName = "photo";


    protected override void Start()
    {
        base.Start();
        MonoSingleton<UploadDataTool>.Instance.SetFaceModel(false);
    }

    protected override void SetItemData(ARShowConfig.StarRecgnizeItem item)
    {
        _Item = item;

        string fileName = item._Photo;
        string starName = item._StarName;
        string pkgName = item._PkgName;
        string fullMusicAmrStringPath = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice(starName +"/"+ pkgName + "/" + fileName + ".jpg");
        StartCoroutine(ZipLoader.Instance.StartLoadWWWObject(fullMusicAmrStringPath, OnImageLoaded));
    }

    public void OnImageLoaded(object obj, object param)
    {
        WWW www = obj as WWW;
        if (www != null)
        {
            Texture tex = www.texture;
            if (tex != null && null != _UITextureLogo)
            {
                // sharedMaterial changes the material asset itself, so every renderer that shares
                // it shows the new texture.
                _UITextureLogo.sharedMaterial.mainTexture = tex;
            }
            www.Dispose();
        }
    }

    protected override void SetTemplateData()
    {
        if (null != MonoSingleton<UploadDataTool>.Instance._photoTexture)
        {
            _UITextureLogo.sharedMaterial.mainTexture = MonoSingleton<UploadDataTool>.Instance._photoTexture;
        }
    }
    #region Photo Texture Callback

    public override void TakePhoto()
    {
        hasLoad = false;
        // The current texture and _PhotoName are passed along, and the same two callbacks serve
        // both camera and gallery.
        MonoSingleton<PhotoController>
            .Instance.TakePhoto(OnLoadedTexture, OnPhotoCancel, _UITextureLogo.sharedMaterial.mainTexture, _PhotoName);
    }

    public override void OpenGallery()
    {
        hasLoad = false;
        MonoSingleton<PhotoController>
            .Instance.OpenGallery(OnLoadedTexture, OnPhotoCancel, _UITextureLogo.sharedMaterial.mainTexture, _PhotoName);
    }

    protected void OnLoadedTexture(object obj, object param)
    {

        hasLoad = true;
        Texture tex = obj as Texture;
        if (tex != null && _UITextureLogo != null)
        {
            _UITextureLogo.sharedMaterial.mainTexture = tex;
            // Kept on UploadDataTool so that SetTemplateData can show the same photo later.
            MonoSingleton<UploadDataTool>.Instance._photoTexture = tex;
        }

        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        if(null != ui)
        {
            ui.OnStartCamera();
        }
    }

    private  void OnPhotoCancel()
    {
        // A texture already arrived for this request and its path restarted the camera, so the
        // cancel does not restart it a second time.
        if (hasLoad)
        {
            return;
        }

        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        if (null != ui)
        {
            ui.OnStartCamera();
        }
    }
    #endregion
}
