/*
 * Drives the AR viewing screen for one package, showing its name and icon, a target image, theater
 * buttons and a save panel. It forwards camera, tracking, capture and share actions to
 * ARShowExercise, ShareSDKHelper and the Metaio SDK. Enabling it loads the icon set by SetPkgData,
 * and SetTargetTexture also reads that package data. While enabled, it turns off global handling
 * on the parent collection's UIBaseWithGlobal and restores it when disabled. Start looks up the
 * save panel children by path, wires their clicks, and hides the loading cover.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllStarProto;
using com.BL;

/// StarTheater AR页面 entity:StarEntity
public class ARShowARFrame : UIFrameWithScrollView
{
    public GameObject _LoadingCover;    //这个q一个站位的初始加载..不清楚意义，保留之..
    private Transform _SavePanle;
    private Transform _btnCloseSavePanle;
    private Transform _btnSaveToLocal;
    private Transform _SavePanlePic;   //用于预览保存的ui图片

    public UITexture _TargetTexture;
    public UILabel _TargetLabel;
    public UILabel _PkgName;
    public UIPlayTween _PlayTween;
    public UITexture _PkgIcon;
    sAllStarArZip _PkgData;

    public GameObject _TheaterButtonGroup;

    public override bool EnableGlobalEvent
    {
        get
        {
            return true;
        }
    }

    public void SetPkgData(sAllStarArZip data)
    {
        _PkgData = data;

        if (_PkgName != null)
        {
            // Star packages show their own name; all others show the current search ID from
            // ARBagsMgr.
            if (_PkgData.isStar)
            {
                _PkgName.text = _PkgData.name;
            }
            else
            {
                _PkgName.text = Singleton<ARBagsMgr>.Instance._CurSearchID;
            }
        }
    }

    IEnumerator StartLoadPkgIcon()
    {
        if (_PkgData == null)
        {
            yield break;
        }

        // An empty icon URL, or one containing "default", clears the icon instead of downloading
        // it. SetTargetTexture applies the same rule the other way round.
        if (_PkgData.zipIcon == string.Empty || _PkgData.zipIcon.Contains("default"))
        {
            _PkgIcon.mainTexture = null;
        }
        else
        {
            WWW w = new WWW(_PkgData.zipIcon);

            while (!w.isDone)
            {
                yield return 0;
            }

            if (w.error != null)
            {
                yield break;
            }

            if (w.texture != null && _PkgIcon != null)
            {
                _PkgIcon.mainTexture = w.texture;
            }

            w.Dispose();
        }

        // The tween plays one frame after the icon is set or cleared; if the download reports an
        // error, the coroutine ends first and the tween does not play.
        yield return 0;

        if (_PlayTween != null)
        {
            _PlayTween.Play(true);
        }
    }

    private void WidgetInit()
    {
        // The Save panel and its Close, SaveLocal and Pic children are found by these paths and
        // must exist. The preview picture's collider is turned off so it takes no clicks.
        _SavePanle = transform.FindChild("Save");
        _SavePanle.gameObject.SetActive(false);
        _btnCloseSavePanle = transform.FindChild("Save/Close");
        _btnSaveToLocal = transform.FindChild("Save/SaveLocal");
        _SavePanlePic = transform.FindChild("Save/Pic");
        _SavePanlePic.GetComponent<BoxCollider>().enabled = false;
    }

    private void EventInit()
    {
        if (_TargetTexture != null)
        {
            // Clicking the target texture opens the save panel with that same texture as the
            // preview.
            UIEventListener.Get(_TargetTexture.gameObject).onClick = OpenSavePanle;
        }
        if (_btnCloseSavePanle != null)
        {
            UIEventListener.Get(_btnCloseSavePanle.gameObject).onClick = CloseSavePanle;
        }
        if (_btnSaveToLocal != null)
        {
            Debug.Log("_btnSaveTolocal event reg");
            UIEventListener.Get(_btnSaveToLocal.gameObject).onClick = SavePhotoToLocal;
        }
    }

    //保存图片
    void SavePhotoToLocal(GameObject go)
    {
        Debug.Log("SavePhotoTOLocal");
        Texture2D sharepic = _SavePanlePic.GetComponent<UITexture>().mainTexture as Texture2D;
        StartCoroutine(MonoSingleton<ShareSDKHelper>.Instance.SaveLocalTex(sharepic));
    }

    public void CloseSavePanle(GameObject go)
    {
        Debug.Log("close save panle");
        if (_SavePanle != null)
        {
            _SavePanle.gameObject.SetActive(false);
        }
    }

    public void OpenSavePanle(GameObject go)
    {
        Debug.Log("open save panle");
        if (_SavePanle != null)
        {
            _SavePanle.gameObject.SetActive(true);
            SetSavePic(_TargetTexture.mainTexture);
        }
    }


    // Use this for initialization
    void Start()
    {
        base.Start();
        WidgetInit();
        EventInit();
        if (null != _LoadingCover)
        {
            _LoadingCover.SetActive(false);
        }
        else
        {
            ATrace.LogError("LoadingCover missing");
        }
    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }

    void OnEnable()
    {
        if (_ParentCollection == null)
        {
            return;
        }

        UIBaseWithGlobal uibg = _ParentCollection.gameObject.GetComponent<UIBaseWithGlobal>();

        if (uibg != null)
        {
            uibg.SetGlobalEnable(false);
        }
        // Each enable resets the camera facing to 1 and hides the theater buttons.
        face = 1;
        ShowButtonGroup(false);

        StartCoroutine(StartLoadPkgIcon());
    }

    void OnDisable()
    {
        if (_ParentCollection == null)
        {
            return;
        }

        UIBaseWithGlobal uibg = _ParentCollection.gameObject.GetComponent<UIBaseWithGlobal>();

        if (uibg != null)
        {
            uibg.SetGlobalEnable(true);
        }
    }

    //获取当前屏幕的尺寸
    private Vector2 GetScreenSize()
    {
        UIRoot ur = FindObjectOfType<UIRoot>();

        if (ur != null)
        {
            // Converts the screen into UIRoot units by the ratio of activeHeight to screen height.
            // For example, activeHeight 720 on a 1080 by 1920 screen gives a scale of 0.375 and a
            // size of 405 by 720.
            float scale = (float)ur.activeHeight / Screen.height;

            int height = Mathf.CeilToInt(Screen.height * scale);

            int width = Mathf.CeilToInt(Screen.width * scale);

            Debug.Log("height = " + height);
            Debug.Log("width = " + width);

            return new Vector2(width, height);
        }

        return Vector2.zero;
    }

    public void SetSavePic(Texture tex)
    {
        UITexture ut = _SavePanlePic.GetComponent<UITexture>();
        ut.ResetAnchors();
        ut.color = Color.white;
        int width = tex.width;
        int height = tex.height;

        Vector2 size = GetScreenSize();

        float w = size.x;
        float h = size.y;

        ut.width = (int)w;
        // The picture spans the screen width in UI units and keeps the texture's aspect ratio, so
        // a 1080 by 1920 texture at width 405 gets height 720.
        ut.height = (int)(w / width * height);

        ut.mainTexture = tex;
    }

    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);
    }

    public void OnBack()
    {
        // Stops tracking and reopens the camera and the index package frame. When ARBagsMgr needs
        // a preview, it switches to the AR setup scene and resets that manager.
        ARShowExercise ar = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();

        if (ar != null)
        {
            ar.CloseTracking();

            ar.OpenCamera();

            ar.OpenIndexPkgFrame();
        }

        if (Singleton<ARBagsMgr>.Instance.NeedPreView())
        {
            GameStateController.Instance.SwitchToArSetUpScene();
            Singleton<ARBagsMgr>.Instance.Reset();
        }
        else
        {

        }
    }

    public void OnOpenShare()
    {
        StartCoroutine(MonoSingleton<ShareSDKHelper>.Instance.DoCaptureScreenAndSave(OnCaptured));
    }

    public void OnCaptured(Texture tex)
    {
        MonoSingleton<ShareSDKHelper>.Instance.Show(tex);
    }

    public void ShowTargetTexture(bool b)
    {
        _TargetTexture.gameObject.SetActive(b);
    }

    /* 显示操作按钮  */
    public void ShowButtonGroup(bool b)
    {
        if (null != _TheaterButtonGroup)
        {
            _TheaterButtonGroup.SetActive(b);
        }
    }

    public void SetTargetTexture(Texture tex)
    {
        // A package with a real icon shows no target image: the texture is cleared and the label
        // hidden.
        if (_PkgData.zipIcon != string.Empty && !_PkgData.zipIcon.Contains("default"))
        {
            _TargetTexture.mainTexture = null;

            _TargetLabel.gameObject.SetActive(false);

            return;
        }

        int topUp = _TargetTexture.leftAnchor.absolute;

        int bottomUp = _TargetTexture.bottomAnchor.absolute;

        int texWidth = tex.width;

        int texHeight = tex.height;

        int width = _TargetTexture.width;

        // Keeps the current width, derives the height from the texture's aspect ratio, then
        // re-anchors. For example, width 300 with a 640 by 480 texture gives height 225, a right
        // anchor of left plus 300, and a top anchor of bottom plus 225.
        int height = (int)((float)(width) / texWidth * texHeight);

        _TargetTexture.height = height;

        _TargetTexture.leftAnchor.absolute = topUp;
        _TargetTexture.rightAnchor.absolute = topUp + width;

        _TargetTexture.topAnchor.absolute = bottomUp + height;
        _TargetTexture.bottomAnchor.absolute = bottomUp;

        _TargetTexture.mainTexture = tex;

        _TargetLabel.gameObject.SetActive(true);
    }

    /* button fuction */
    private int face = 1;       /*for swithch face */
    bool isHorizontal = true;   /*for rotate */
    public void OnSwitch()
    {
        /*for switch face  */
        if (face == 1)
            face = 2;
        else
            face = 1;

        // The camera is stopped, then restarted with the new facing after portrait orientation is
        // forced and passed to the SDK.
        metaio.MetaioSDKUnity.stopCamera();
        Screen.orientation = ScreenOrientation.Portrait;
        metaio.MetaioSDKUnity.updateScreenOrientation(Screen.orientation);
        ATrace.Log("Starting the default camera with facing: " + face);
        metaio.MetaioSDKUnity.startCamera(face);
    }
    public void OnRotate()
    {
        TheaterBase mytheater = MonoSingleton<TheaterManager>.Instance.CurrentContainer.GetEntity();
        // isHorizontal starts true, so the first call gives the identity rotation; nothing changes
        // while there is no theater entity.
        if (mytheater != null)
        {
            if (isHorizontal == true)
            {
                // The identity rotation is given here, while the other branch
                // uses Euler(90,0,0).
                mytheater.transform.localRotation = Quaternion.identity;
                isHorizontal = false;
            }
            else
            {
                mytheater.transform.localRotation = Quaternion.Euler(90, 0, 0);
                isHorizontal = true;
            }
        }
    }
    public void ScreenShot()
    {
        // The coroutine is started by method name, so renaming ScreenShoted stops this call from
        // finding it.
        StartCoroutine("ScreenShoted");
    }
    IEnumerator ScreenShoted()
    {
        UIRoot root = FindObjectOfType<UIRoot>();

        UIPanel panel = null;

        if (root != null)
        {
            panel = root.gameObject.GetComponent<UIPanel>();

            // The root UI panel is disabled before waiting for the end of the frame, so the
            // captured pixels show the scene without the UI. It is re-enabled after the capture.
            panel.enabled = false;
        }

        yield return new WaitForEndOfFrame();
        Texture2D screenShot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        screenShot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenShot.Apply();
        StartCoroutine(MonoSingleton<ShareSDKHelper>.Instance.SaveLocalTex(screenShot));
        Destroy(screenShot);

        if (null != panel)
        {
            panel.enabled = true;
        }
    }
}
