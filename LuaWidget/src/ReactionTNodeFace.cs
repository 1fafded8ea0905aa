/*
 * Turns a square grab of the screen centre into the face texture while a photo-taking UI is shown.
 * OnSetPhoto or OnStartSetPhotoFromTake shows _UIRoot, hides ARUploadUI and stores a completion
 * callback. OnScreenShot captures the image and puts it on the face material, in UploadDataTool
 * and in a PNG file, then finishes through OnCompleted. OnReturn finishes the same way without an
 * image. OnCompleted hides _UIRoot, runs the callback and gives control back to ARUploadUI by
 * re-showing it and restarting its camera.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/*
 * Sticks a face onto the AR face.
 * */
public class ReactionTNodeFace : ReactionTNodeBase
{
    public delegate void OnPhotoCompleted();

    /// <summary>
    /// Set by the two set-photo methods and invoked by OnCompleted. A null argument to those
    /// methods leaves the previous callback in place.
    /// </summary>
    private OnPhotoCompleted onPhotoCompleted;
    private metaioSDK mSDK;
    public UIRoot _UIRoot;
    public Renderer _FaceRender;
    public GameObject _SwitchCameraButton;
    public GameObject _ChangePhotoButton;

    private int face = 1;

    protected override void Start()
    {
        MiscSystemLogic msl = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        if (null != msl)
        {
            ARUploadSystem system = msl.GetCurrentMiscSystem <ARUploadSystem>();
            mSDK = system.mSDK;

            if (null != _UIRoot)
            {
                // _UIRoot starts hidden, but only when a MiscSystemLogic instance is found.
                _UIRoot.gameObject.SetActive(false);
            }
        }
    }

    public void OnSetPhoto(OnPhotoCompleted func)
    {
        if (null != _UIRoot)
        {
            _UIRoot.gameObject.SetActive(true);
        }

        if (func != null)
        {
            onPhotoCompleted = func;
        }

        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        if (null != ui)
        {
            ui.OnStartCamera();
            ui.gameObject.SetActive(false);
        }
    }

    public void OnStartSetPhotoFromTake(OnPhotoCompleted func)
    {
        // This path needs both _UIRoot and a current ARUploadUI, since it uses them without null
        // checks.
        _UIRoot.gameObject.SetActive(true);

        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        ui.gameObject.SetActive(false);

        face = 1;

        if (func != null)
        {
            // The front camera is only started when a callback is passed.
            ui.OnStartFrontCamera();

            onPhotoCompleted = func;
        }

        if (null != _SwitchCameraButton)
        {
            _SwitchCameraButton.SetActive(true);
        }

        if (null != _ChangePhotoButton)
        {
            _ChangePhotoButton.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the change-photo button and hides the switch-camera button, the reverse of what
    /// OnStartSetPhotoFromTake does.
    /// </summary>
    public void OnStartSetPhotoFromGallery() {        
        if (null != _SwitchCameraButton)
        {
            _SwitchCameraButton.SetActive(false);
        }

        if (null != _ChangePhotoButton)
        {
            _ChangePhotoButton.SetActive(true);
        }
    }

    void OnStartPhoto()
    {
        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        ui.OnShowTakePhoto(true);
    }

    public override void DoReaction(bool isarshow = false)
    {
        base.DoReaction(isarshow);
        if (!isarshow)
        {
            OnStartPhoto();
        }
    }

    public void OnScreenShot()
    {
        StartCoroutine(ScreenShoted());
    }

    IEnumerator ScreenShoted()
    {
        //取消UIRoot的显示
        UIPanel panel = null;
        if (_UIRoot != null)
        {
            panel = _UIRoot.gameObject.GetComponent<UIPanel>();
            // The panel is disabled so the UI is not in the captured frame. Waiting for end of
            // frame lets that frame finish rendering before ReadPixels reads it.
            panel.enabled = false;
        }
        yield return new WaitForEndOfFrame();

        // The side length scales screen height so that 1920 px maps to 1024. A 1080-high screen
        // gives 1080/1920*1024 = 576, and the square is centred on the screen.
        int leng = (int)(Screen.height * 1.0f / 1920 * 1024);

        Texture2D screenShot = new Texture2D(leng, leng, TextureFormat.RGB24, true); ;

        screenShot.ReadPixels(new Rect(Screen.width / 2 - leng / 2, Screen.height / 2 - leng / 2, leng, leng), 0, 0); //抓取屏幕图片  
        screenShot.Apply();

        if (null != panel)
        {
            panel.enabled = true;
        }

        // sharedMaterial is changed, so every renderer using this material shows the new face.
        _FaceRender.sharedMaterial.SetTexture("_MainTex", screenShot);
        MonoSingleton<UploadDataTool>.Instance._faceTexture = screenShot;
        ATrace.Log("ReactionTNodeFace");
        // The callback fires here, before the PNG has been written.
        OnCompleted(screenShot);
        byte[] bytes = screenShot.EncodeToPNG();
        // The same file name is used every time, so each capture overwrites the previous file.
        string filename = Application.persistentDataPath + "/Screenshot.png";
        System.IO.File.WriteAllBytes(filename, bytes);
    }

    public void OnReturn()
    {
        OnCompleted(null);
    }

    public void OnSwitch()
    {
        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        if (null != ui)
        {
            ui.OnSwitch();
        }
    }

    /// <summary>
    /// Undoes what the set-photo methods did.
    /// </summary>
    void OnCompleted(Texture2D screenShot = null)
    {
        if (null != _UIRoot)
        {
            _UIRoot.gameObject.SetActive(false);
        }

        if (onPhotoCompleted != null)
        {
            onPhotoCompleted();
        }
        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        if (null != ui)
        {
            ui.gameObject.SetActive(true);
            ui.OnStartCamera();
        }
    }
}
