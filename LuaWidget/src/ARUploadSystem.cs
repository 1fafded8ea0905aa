/*
 * Drives an AR preview screen that shows one theater scene at a time under sceneNode and switches
 * the metaio device camera on and off. Awake clears the TheaterManager, takes the SDK and turns
 * its rendering off. Start then deactivates the SDK object until OnStartCamera or
 * OnStartFrontCamera reactivates it. PreViewScene replaces _CurrentTheater and RemoveScene clears
 * it; photo, gallery, input-camera and show/hide requests are forwarded to it. Taps are turned
 * into camera focus requests for as long as this component lives.
 */
using UnityEngine;
using System.Collections.Generic;
using metaio;

public class ARUploadSystem : MiscSystemBase
{
    [HideInInspector] public metaioSDK mSDK;                // metaio SDK
    [HideInInspector] public metaioCamera mMonoCamera;                // our metaioCamera component
    public Transform sceneNode;

    /// <summary>
    /// The one theater being previewed. It is null before the first PreViewScene and after
    /// RemoveScene, which is why the show, hide and input methods check it first.
    /// </summary>
    TheaterContainer _CurrentTheater;
    public string _LogoTheaterName = "arlittlefans04";

    protected override void Awake()
    {
        base.Awake();
        MonoSingleton<TheaterManager>.Instance.Clear();
        mSDK = MonoSingleton<metaioSDKMgr>.Instance.GetSDK();
        MonoSingleton<metaioSDKMgr>.Instance.SetRenderable(false);
        // Registered here and removed in OnDestroy, so the tap handler lives as long as this
        // component.
        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnTapEvent(OnTap);
    }

    Camera GetMonoCamera()
    {
        return mMonoCamera.gameObject.GetComponent<Camera>();
    }

    void OnDestroy()
    {
        MonoSingleton<TheaterManager>.Instance.Clear();
        BaseLogic l = GameStateController.Instance.GetLogicInstance<BaseLogic>();

        // Unregistering is skipped when no BaseLogic instance is returned.
        if (null != l)
        {
            l.UnregisterOnTapEvent(OnTap);
        }
    }

    protected override void Start()
    {
        base.Start();

        if (null != mSDK)
        {
            mSDK.gameObject.SetActive(false);
        }
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    public void PreViewScene(string assetbundleName, string assetName)
    {
        // The previous theater is hidden and removed before the next one is fetched, so only the
        // new one is kept as current.
        if (_CurrentTheater != null)
        {
            _CurrentTheater.Hide();
            MonoSingleton<TheaterManager>.Instance.Remove(_CurrentTheater);
        }

        TheaterContainer tc = MonoSingleton<TheaterManager>.Instance.GetTheaterContainer(assetName, string.Empty);

        if (tc != null)
        {
            // Parents the new theater under sceneNode at zero local position and rotation and
            // activates it, leaving its localScale as the reparenting set it.
            MiscUtility.ChangeTransformParentZeroNoScale(sceneNode.transform, tc.transform, true);
            _CurrentTheater = tc;
            // OnLoaded is given to Show as its callback; it resets the button grid of the current
            // ARUploadUI when one is returned.
            _CurrentTheater.Show(false, false, OnLoaded);
        }
    }

    void OnLoaded(TheaterBase t)
    {
        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();

        if (null != ui)
        {
            ui.ResetButtonsGrid();
        }
    }

    public void RemoveScene()
    {
        if (null != _CurrentTheater)
        {
            // Unlike PreViewScene, the theater is removed without calling Hide first.
            MonoSingleton<TheaterManager>.Instance.Remove(_CurrentTheater);
            _CurrentTheater = null;
        }
    }

    /// <summary>
    /// 当使用PackageUI隐藏了ICON等的时候，调用隐藏场景
    /// </summary>
    public void OnHideScene()
    {
        if (null != _CurrentTheater)
        {
            _CurrentTheater.Hide();
        }
    }

    /// <summary>
    /// 当使用PackageUI恢复场景显示的时候，调用显示场景
    /// </summary>
    public void OnShowScene()
    {
        if (null != _CurrentTheater)
        {
            _CurrentTheater.Show(false,false,null);
        }
    }

    public void OnTakePhoto()
    {
        _CurrentTheater.TakePhoto();
    }

    public void OnOpenGallery()
    {
        _CurrentTheater.OpenGallery();
    }

    /// <summary>
    /// 输入框响应的时候，调节摄像机视角
    /// </summary>
    public void InputStart()
    {
        if (null != _CurrentTheater)
        {
            _CurrentTheater.SetCameraInputPos();
        }
    }

    /// <summary>
    /// 输入框相应结束，调节摄像机视角
    /// </summary>
    public void InputCompleted()
    {
        if (null != _CurrentTheater)
        {
            _CurrentTheater.SetNoARCamToOrg();
        }
    }

    public void OnStartCamera()
    {
        mSDK.gameObject.SetActive(true);
        // Any running camera is stopped, camera index 0 is started, then tracking is reset with an
        // empty configuration. OnStartFrontCamera uses the same order and differs only in passing
        // index 2.
        metaio.MetaioSDKUnity.stopCamera();
        metaio.MetaioSDKUnity.startCamera(0);
        mSDK.ResetTrackingConfiguration(string.Empty);
    }

    public void OnStartFrontCamera()
    {
        mSDK.gameObject.SetActive(true);
        metaio.MetaioSDKUnity.stopCamera();
        metaio.MetaioSDKUnity.startCamera(2);
        mSDK.ResetTrackingConfiguration(string.Empty);
    }

    public void OnCloseCamera()
    {
        // Only deactivates the SDK object; the device camera is not stopped here.
        mSDK.gameObject.SetActive(false);
    }

    protected void OnTap(TapGesture gesture){
        // Every tap asks the Android plugin to focus the camera, whether or not the camera has
        // been started.
        MonoSingleton<AndroidPluginController>.Instance.CameraFocus();
    }
}
