/*
 * Runs the AR upload screen by switching named frames in mFrameCollection: "Scene",
 * "WaitingPreview", "Preview", "Name", "UploadProgress" and "Result". Camera and scene commands go
 * to the ARUploadSystem, which each method fetches fresh from MiscSystemLogic. A photo taken or
 * picked from the gallery becomes the preview, the user names it, and the upload sends the
 * microphone clip together with _currentConfig. The upload has two stages: an HTTP coroutine
 * returns an id, then SendUploadData sends that id with the scene id, the first empty bag order
 * and the name. OnSelect must run first, because it sets the _currentConfig that the later steps
 * read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllStarProto;
using Moments;

public class ARUploadUI : MiscSystemUI
{

    public GameObject _TakePhoto;

    public UIInput _UIInput;
    public UITexture _UITexture;
    public GameObject _ShareObj;
    public GameObject _ContextObj;

    public GameObject _UIButtonsObj;

    public MicroPhoneUI mMicroPhone;
    public UILabel _PasswdNum;
    public UIInput _UINameInput;
    private string _packageName;
    private string greetingsWords = string.Empty;

    [HideInInspector]
    public SceneConfig _currentConfig;
    private bool _hasSelectImage;

    /// <summary>
    /// Tracks which camera is active. OnStartCamera sets it true, OnStartFrontCamera sets it false,
    /// and OnSwitch reads it to pick the other camera.
    /// </summary>
    private volatile bool back = true;
    private bool _recording = false;
    private bool _hasRecord = false;

    public Camera _MainCamera;

    private Volum[] _VolumArray;

    protected TouchScreenKeyboard mKeyboard;

    protected override void Start()
    {
        // The true argument also collects inactive Volum children, so indicators that start hidden
        // are included.
        _VolumArray = transform.GetComponentsInChildren<Volum>(true);
        base.Start();
        mFrameCollection.Show("Scene");
        _GlobalNavigation.SetUploadState();
        OnInit();

        // Clears the bag manager, then stores the first empty bag order as the default _CurOrder;
        // ShowCreatePanel can replace it later.
        Singleton<ARBagsMgr>.Instance.Reset();
        _CurOrder = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>().GetEmptyOrder();
    }

    /// <summary>
    /// Returns to the starting layout by hiding the share object, the greeting input and the button
    /// row; Start and OnScene both call it.
    /// </summary>
    private void OnInit()
    {
        _ShareObj.SetActive(false);
        InputButtonVisible(false);
        if (null != _UIButtonsObj)
        {
            _UIButtonsObj.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The row is activated before the grid repositions, so the layout counts its now-active
    /// children.
    /// </summary>
    public void ResetButtonsGrid()
    {
        if (null != _UIButtonsObj)
        {
            _UIButtonsObj.SetActive(true);
            UIGrid grid = _UIButtonsObj.GetComponentInChildren<UIGrid>();
            if (null != grid)
                grid.Reposition();
        }
    }
    void OnDestroy()
    {
        StopAllCoroutines();
    }

    protected override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Blocks global input and shows the waiting frame, then points CameraManager at _MainCamera
    /// and clears the record and image flags. The camera start is left to a coroutine.
    /// </summary>
    public void OnSelect(SceneConfig data)
    {
        SetGlobalEnable(false);
        mFrameCollection.Show("WaitingPreview");
        _currentConfig = data;
        MonoSingleton<ShareSDKHelper>.Instance._curTempName = data.name;
        MonoSingleton<CameraManager>.Instance.SetCamera(_MainCamera, null, null);
        InputButtonVisible(false);
        RecordButtonVisible(false);
        _hasRecord = false;
        _hasSelectImage = false;
        StartCoroutine(StartCameraed());
    }

    IEnumerator StartCameraed()
    {
        // Waits one frame so "WaitingPreview" is displayed before the camera starts; only then
        // does "Preview" appear.
        yield return 0;
        OnStartCamera();
        mFrameCollection.Show("Preview");
    }

    public void OnSwitch()
    {
        if (back)
        {
            OnStartFrontCamera();
        }
        else
        {
            OnStartCamera();
        }
    }

    public void OnStartCamera()
    {
        MiscSystemLogic logic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        ARUploadSystem upload = logic.GetCurrentMiscSystem<ARUploadSystem>();
        upload.OnStartCamera();
        back = true;
    }
    public void OnStartFrontCamera()
    {
        MiscSystemLogic logic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        ARUploadSystem upload = logic.GetCurrentMiscSystem<ARUploadSystem>();
        upload.OnStartFrontCamera();
        back = false;
    }

    public void OnCloseCamera()
    {
        MiscSystemLogic logic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        ARUploadSystem upload = logic.GetCurrentMiscSystem<ARUploadSystem>();
        upload.OnCloseCamera();
    }

    /// <summary>
    /// Ignored while ShareRecManager is recording. Showing the photo panel closes the camera;
    /// hiding it restarts the back camera, which also sets back to true.
    /// </summary>
    public void OnShowTakePhoto(bool visible)
    {
        if (!MonoSingleton<ShareRecManager>.Instance._Rec.isRec)
        {
            _TakePhoto.SetActive(visible);
            if (visible)
                OnCloseCamera();
            else
                OnStartCamera();
        }
    }
    /// <summary>
    /// Hands the capture to the upload system, then hides the photo panel. The gallery variant
    /// below follows the same pattern.
    /// </summary>
    public void OnTakePhotoForFrame()
    {
        MiscSystemLogic logic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        ARUploadSystem upload = logic.GetCurrentMiscSystem<ARUploadSystem>();
        upload.OnTakePhoto();

        OnCloseForFrame();
    }

    public void OnOpenGalleryForFrame()
    {
        MiscSystemLogic logic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        ARUploadSystem upload = logic.GetCurrentMiscSystem<ARUploadSystem>();
        upload.OnOpenGallery();

        OnCloseForFrame();
    }

    public void OnCloseForFrame()
    {
        _TakePhoto.SetActive(false);
    }

    public void RecordButtonVisible(bool visible)
    {
        mMicroPhone.RecordButtonVisible(visible);
    }

    public void InputButtonVisible(bool visible = false)
    {
        _UIInput.gameObject.SetActive(visible);
    }

    public void InputValueChange()
    {
        greetingsWords = _UIInput.value;
    }

    /// <summary>
    /// Setting _DontCheck and clearing hasLoad come first, so a later cancel can restore the scene.
    /// The scene is removed while the picker is open, and the current recognize texture is passed
    /// along.
    /// </summary>
    public void OnTakePhotoBtn()
    {
        MonoSingleton<ARGuideSystem>.Instance._DontCheck = true;
        hasLoad = false;
        MonoSingleton<PhotoController>.Instance.TakePhoto(OnLoadedTexture, OnPictureCancel, MonoSingleton<UploadDataTool>.Instance._recognizeTexture, "image");

        MiscSystemLogic logic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        ARUploadSystem upload = logic.GetCurrentMiscSystem<ARUploadSystem>();
        upload.RemoveScene();
    }

    public void OnOpenGalleryBtn()
    {
        hasLoad = false;
        MonoSingleton<ARGuideSystem>.Instance._DontCheck = true;
        MonoSingleton<PhotoController>.Instance.OpenGallery(OnLoadedTexture, OnPictureCancel, MonoSingleton<UploadDataTool>.Instance._recognizeTexture, "image");

        MiscSystemLogic logic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        ARUploadSystem upload = logic.GetCurrentMiscSystem<ARUploadSystem>();
        upload.RemoveScene();
    }

    /// <summary>
    /// Set by OnLoadedTexture. OnPictureCancel returns early while it is true, so a cancel after a
    /// successful load does not put the scene back.
    /// </summary>
    bool hasLoad = false;
    void OnPictureCancel()
    {
        if (hasLoad) return;
        ATrace.Log("OnPictureCancel");
        SceneConfig config = _currentConfig;
        MiscSystemLogic logic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        ARUploadSystem upload = logic.GetCurrentMiscSystem<ARUploadSystem>();
        // Re-previews the selected config, or shows the default scene when nothing has been
        // selected.
        if (config != null)
            upload.PreViewScene(config.name, config.name);
        else
            upload.OnShowScene();
    }

	/// <summary>
	/// Only a Texture result counts. It becomes both the recognize texture and the preview, marks
	/// the image as selected and moves to naming. Any other result still sets hasLoad but leaves
	/// _hasSelectImage false.
	/// </summary>
	void OnLoadedTexture(object obj, object param)
	{
        hasLoad = true;
		Texture tex = obj as Texture;
		if (null != tex && null != _UITexture) 
		{
			MonoSingleton<UploadDataTool>.Instance._recognizeTexture = tex;
			_UITexture.mainTexture = tex;
			_hasSelectImage = true;
			OnShowName();
		}
	}

    void OnShowName()
    {
        mFrameCollection.Show("Name");
        // Refills the name typed earlier; on the first visit _packageName is still null.
        _UINameInput.value = _packageName;
    }

    public void OnNameChange()
    {
        _packageName = _UINameInput.value;
    }

    void OnShowUpload()
    {
        mFrameCollection.Show("UploadProgress");
    }

    void DoUpload()
    {
        OnShowUpload();

        byte[] datas = mMicroPhone.mMicroPhone.GetClipData();
        // The coroutine runs on this component, so StopAllCoroutines in OnDestroy also stops an
        // unfinished upload.
        StartCoroutine(MonoSingleton<UploadDataTool>.Instance.DoUpload(
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>().GetEmptyOrder(),
            datas,
            _currentConfig,
            UploadHttpSuccessed,
            UploadHttpFailed));
    }

    /// <summary>
    /// The returned id is shown in _PasswdNum. The empty order is read again at this point, and if
    /// SendUploadData returns false the reconnect path runs instead of waiting for OnUpLoaded.
    /// </summary>
    void UploadHttpSuccessed(long id)
    {
        _PasswdNum.text = id.ToString();
        int order = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>().GetEmptyOrder();
        if (!MonoSingleton<UploadDataTool>.Instance.SendUploadData(id, _currentConfig.id, order, _packageName, OnUpLoaded))
        {
            ReturnSceneAndReConnect();
        }
    }
    void UploadHttpFailed()
    {
        string txt = Singleton<ASLocalization>.Instance.GetString("HTTP_UPLOAD_ERROR");
        MonoSingleton<UIMessage>.Instance.Show(txt, 2);
        // Goes back to the name frame, where the chosen image and name are kept, so OnUpload can
        // be tried again.
        mFrameCollection.Show("Name");
    }
    void ReturnSceneAndReConnect()
    {
        string txt = Singleton<ASLocalization>.Instance.GetString("NETWORK_UPLOAD_ERROR");
        MonoSingleton<UIMessage>.Instance.Show(txt, 2);
        mFrameCollection.Show("Name", true);
        // Shows the error and returns to the name frame before asking GameConnector to reconnect.
        MonoSingleton<GameConnector>.Instance.ReconnectServer();
    }
    /// <summary>
    /// Final step of a successful upload: shows the result and hides the AR scene.
    /// </summary>
    void OnUpLoaded()
    {
        mFrameCollection.Show("Result");
        MiscSystemLogic logic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        ARUploadSystem upload = logic.GetCurrentMiscSystem<ARUploadSystem>();
        upload.OnHideScene();
    }

    public int _CurOrder;
    public void ShowCreatePanel(int order)
    {
        _CurOrder = order;

        OnScene();
    }

    /// <summary>
    /// Undoes what OnSelect set up: removes the scene, restores the initial layout and turns global
    /// input back on.
    /// </summary>
    public void OnScene()
    {
        mFrameCollection.Show("Scene");
        MiscSystemLogic logic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        ARUploadSystem upload = logic.GetCurrentMiscSystem<ARUploadSystem>();
        upload.RemoveScene();
        OnInit();
        SetGlobalEnable(true);
    }

    public void OnUpload()
    {
        // Uploading needs an image; without one the user gets a prompt and nothing is sent.
        if (!_hasSelectImage)
        {
            MonoSingleton<UIMessage>.Instance.Show(Singleton<ASLocalization>.Instance.GetString("SELECT_IMG"), 2);
            return;
        }
        DoUpload();
    }

    public void OnExit()
    {
        GameStateController.Instance.SwitchToMap();
    }

    public void InputCompleted(string words)
    {
        greetingsWords = words;
    }
	

    public void OnOpenShare()
    {
        TestShareGif();
    }

    private void SetBgVisiable(bool visiable)
    {
        try
        {
            // Looks the object up by the name "BG". An exception, such as one from a missing
            // object or renderer, is logged rather than thrown.
            GameObject.Find("BG").GetComponent<MeshRenderer>().enabled = visiable;
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    /// <summary>
    /// Opens the GIF share panel and hides BG during recording. When the record callback fires, the
    /// frames go to ReviceGifTexture and BG is shown again.
    /// </summary>
    void TestShareGif()
    {
        Debug.Log("TestShareGif");
        ShareEvent shareEvent = MonoSingleton<ShareSDKHelper>.Instance.ShowGifPanle();
        TheaterBase container = MonoSingleton<TheaterManager>.Instance.CurrentContainer.GetEntity();
        //隐藏透明黑影
        SetBgVisiable(false);
        container.Record(
            () =>
            {
                container.ProcessRecoderTexture(ReviceGifTexture);
                SetBgVisiable(true);
            }
        );
    }

    void ReviceGifTexture(List<Texture2D> gifs)
    {
        // Passes the captured frames to the share event that ShowGifPanle prepared.
        MonoSingleton<ShareSDKHelper>.Instance.GetShareEvent().SetGifData(gifs);
    }

    IEnumerator GifFrameToTexture2d(List<Texture2D> gifFrame)
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// 拍照录音之后打开分享界面
    /// </summary>
    public void OnCaptured(Texture tex)
    {
        MonoSingleton<ShareSDKHelper>.Instance.Show(tex);
    }

    public bool HasSelectImage()
    {
        ATrace.Log("HasSelectImage : " + _hasSelectImage);
        return _hasSelectImage;
    }

    void StopEvent()
    {
        Debug.Log(" ---StopEvent-");
        
        // Opens the video view when a last video path exists; in the Windows editor it is opened
        // without that check.
        if (MonoSingleton<ShareRecManager>.Instance.GetLastVideoPath() != null)
        {
            Debug.Log(" ---path----" + MonoSingleton<ShareRecManager>.Instance.GetLastVideoPath());
            MonoSingleton<UIVideoView>.Instance.Show(MonoSingleton<ShareRecManager>.Instance.GetLastVideoPath());
        }
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor)
        {
            MonoSingleton<UIVideoView>.Instance.Show(MonoSingleton<ShareRecManager>.Instance.GetLastVideoPath());
        }
    }
}
