/*
 * Shows a recorded video in a panel built from _Prefab under the 2D UI camera, with buttons to
 * play, save locally, share and close. Show resets the per-panel flags and uses the recording's
 * first-frame image as the play button. The first play loads the file after a short delay; later
 * plays restart the loaded media. StopPlayRecord runs before playback and RevertAudioState after
 * it. Sharing uploads the video once, caches the returned link and reuses it. Hide destroys the
 * panel, stops both coroutines and restores audio state.
 */
using UnityEngine;
using System.Collections;
using MMT;
using Research;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class UIVideoView : MonoSingleton<UIVideoView>
{

    public GameObject _Prefab;
    private GameObject _InstancePanel;
    public string lastVideo;
    public MediaPlayerCtrl media;
    public UIButton playerBtn;
    /// <summary>
    /// 移动的录像文件
    /// </summary>
    string movePath;
    /// <summary>
    /// isSaved blocks a second save while the panel is open; playering is true while a video plays;
    /// isloading turns true once the file is loaded, so later plays skip loading.
    /// </summary>
    bool isSaved;
    bool playering;
    bool isloading;
    /// <summary>
    /// Holds the link returned by the upload; when it is not empty, later shares reuse it without
    /// uploading again.
    /// </summary>
    string defaultShareUrl = string.Empty;
    IEnumerator uploadCheck;
    IEnumerator playLoad;

    void Start()
    {
        RefreshUI();
    }

    void RefreshUI()
    {
        // Marks every NGUI panel dirty so it rebuilds after the new panel is parented.
        UIPanel[] panels = FindObjectsOfType<UIPanel>();
        if (panels != null)
        {
            foreach (UIPanel ui in panels)
            {
                ui.SetDirty();
            }
        }
    }

    public void Show(string movePath)
    {
        if (_InstancePanel != null)
        {
            // Only one panel exists at a time; a second Show tears down the first, including its
            // coroutines.
            Hide();
        }
        _InstancePanel = Instantiate(_Prefab);
        _InstancePanel.SetActive(true);
        MiscUtility.ChangeTransformParentZero(MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera.gameObject.transform, _InstancePanel.transform, true);
        _InstancePanel.transform.localPosition = new Vector3(0, 0, -1);
        RefreshUI();
        this.movePath = movePath;
        media = _InstancePanel.GetComponentInChildren<MediaPlayerCtrl>();
        // Kept inactive until playback starts.
        media.gameObject.SetActive(false);
        // The Player, SaveToLocal, Share and Close children are found by name, so the prefab must
        // contain all four.
        playerBtn = _InstancePanel.transform.Find("Player").gameObject.GetComponentInChildren<UIButton>();
        EventDelegate.Add(_InstancePanel.transform.Find("SaveToLocal").gameObject.GetComponentInChildren<UIButton>().onClick, SaveToLocal);
        EventDelegate.Add(_InstancePanel.transform.Find("Share").gameObject.GetComponentInChildren<UIButton>().onClick, Share);
        EventDelegate.Add(_InstancePanel.transform.Find("Close").gameObject.GetComponentInChildren<UIButton>().onClick, Close);
        EventDelegate.Add(playerBtn.onClick, PlayerVideo);
        isSaved = false;
        playering = false;
        isloading = false;
        defaultShareUrl = string.Empty;
        if (ShareRecManager.Instance.fristFrameImageByte != null)
        {
            // 200×200 is only the starting size; LoadImage resizes the texture to the image's own
            // dimensions.
            Texture2D texture = new Texture2D(200, 200);
            texture.LoadImage(ShareRecManager.Instance.fristFrameImageByte);
            playerBtn.GetComponent<UITexture>().mainTexture = texture;
        }
    }
    private void stopvideo()
    {
        media.Stop();
        media.gameObject.SetActive(false);
        // Audio state is restored only when a video was actually playing, pairing with the
        // StopPlayRecord call in PlayerVideo.
        if (playering)
        {
            MicroPhoneInput.getInstance().RevertAudioState();
        }
        playering = false;
        // Child 0 of the play button is hidden during playback and shown again here.
        playerBtn.gameObject.transform.GetChild(0).gameObject.SetActive(true);
    }
    public void SaveToLocal()
    {
        this.stopvideo();
        // Show resets isSaved, so the panel saves at most once; a failed save leaves it false so
        // the user can try again.
        if (isSaved)
        {
            MonoSingleton<UIMessage>.Instance.Show(ASLocalization.Instance.GetString("VIDEO_SAVED"), 2);
            return;
        }
        if (ShareRecManager.Instance.SaveToLocal())
        {
            MonoSingleton<UIMessage>.Instance.Show(ASLocalization.Instance.GetString("VIDEO_SAVE_LOCAL"), 2);
            isSaved = true;
        }
        else
        {
            MonoSingleton<UIMessage>.Instance.Show(ASLocalization.Instance.GetString("VIDEO_SAVE_FAIL"), 2);
        }
    }
    private void ShowMedia()
    {
        media.gameObject.SetActive(true);
    }
    public void Share()
    {
        Debug.Log("Share");
        stopvideo();
        Hashtable share = new Hashtable();
        string dirPath = ShareRecManager.Instance.GetLastVideoPath();
        // Without a recorded file there is nothing to upload, so it stops with a message.
        if (string.IsNullOrEmpty(dirPath))
        {
            MonoSingleton<UIMessage>.Instance.Show(ASLocalization.Instance.GetString("GET_VIDEOPATH_FAIL"), 2);
            return;
        }

        HttpUploadVideo();
    }

    private void SaveShareIcon()
    {
        // The button's texture is the background and its child's texture, doubled in size, is the
        // overlay; the result is scaled to 120×200 and written as shareicon.jpg.
        Texture2D texturea = playerBtn.GetComponent<UITexture>().mainTexture as Texture2D;
        Texture2D textureb = playerBtn.transform.GetChild(0).GetComponent<UITexture>().mainTexture as Texture2D;
        Texture2D newTexture = new Texture2D(texturea.width, texturea.height, TextureFormat.ARGB32, false);
        Texture2D datu = ScaleIcon(textureb, textureb.width * 2, textureb.height * 2);

        CombineTextures(newTexture, texturea, datu);
        string fullpath = AssetBundlePlatformPathManager.GetFullSaveZipPathOnDevice("shareicon.jpg");
        Debug.Log(fullpath);
        File.WriteAllBytes(fullpath, ScaleIcon(newTexture, 120, 200).EncodeToJPG());
    }
    /// <summary>
    /// 缩放到指定尺寸
    /// </summary>
    private Texture2D ScaleIcon(Texture2D source, int targetWidth, int targetHeight)
    {
        Debug.Log("targetWidth:" + targetWidth);
        Texture2D result = new Texture2D(targetWidth, targetHeight, source.format, false);
        float incX = (1.0f / (float)targetWidth);
        float incY = (1.0f / (float)targetHeight);
        for (int i = 0; i < result.height; ++i)
        {
            for (int j = 0; j < result.width; ++j)
            {
                // Resamples bilinearly at normalized coordinates; for a target width of 4, columns
                // sample u = 0, 0.25, 0.5 and 0.75.
                Color newColor = source.GetPixelBilinear((float)j / (float)result.width, (float)i / (float)result.height);
                result.SetPixel(j, i, newColor);
            }
        }
        result.Apply();
        return result;
    }
    private void CombineTextures(Texture2D newTexture, Texture2D Background, Texture2D Overlay)
    {
        Debug.Log("CombineTextures");
        // Centres the overlay: a 200×200 background with a 100×100 overlay gives offset (50, 50).
        Vector2 offset = new Vector2((newTexture.width - Overlay.width) / 2, (newTexture.height - Overlay.height) / 2);
        // Copies the background first, which needs newTexture and Background to be the same size;
        // SaveShareIcon creates newTexture from the background's dimensions.
        newTexture.SetPixels(Background.GetPixels());
        for (int y = 0; y < Overlay.height; y++)
        {
            for (int x = 0; x < Overlay.width; x++)
            {
                // Multiplying a Color scales its alpha as well, so bgColor.a is the overlay alpha
                // squared: at alpha 0.5 the overlay adds half its colour and the base keeps 0.75
                // of its own.
                Color bgColor = Overlay.GetPixel(x, y) * Overlay.GetPixel(x, y).a;
                Color wmColor = newTexture.GetPixel((int)(x + offset.x), (int)(y + offset.y));
                Color newColor = wmColor * (1.0f - bgColor.a);
                newTexture.SetPixel((int)(x + offset.x), (int)(y + offset.y), newColor + bgColor);
            }
        }
        newTexture.Apply();
    }
    /// <summary>
    /// 分享给好友，上传视频文件到web服务器
    /// </summary>
    private void HttpUploadVideo()
    {
        Debug.Log("HttpUploadVideo");
        // A cached link means this panel's video was already uploaded, so it is shared directly.
        if (!string.IsNullOrEmpty(defaultShareUrl))
        {
            ShareSDKHelper.Instance.ShareHtml5Video(defaultShareUrl);
        }
        else
        {
            SaveShareIcon();
            MonoSingleton<UIMessage>.Instance.Show(ASLocalization.Instance.GetString("UPLOADING"), 10);
            Hashtable http = new Hashtable();
            byte[] content = File.ReadAllBytes(ShareRecManager.Instance.GetLastVideoPath());
            Debug.Log("------Share---------");
            http.Add("video", content);
            if (ShareRecManager.Instance.fristFrameImageByte != null)
            {
                http.Add("image", ShareRecManager.Instance.fristFrameImageByte);
            }
            // The upload runs asynchronously and UploadVideoFinish gets the server reply; the
            // coroutine started next reports an error if no link has arrived within 10 seconds.
            MonoSingleton<HttpRequestHelper>.Instance.Upload(AssetBundlePlatformPathManager._VideoUploadUrl, this.UploadVideoFinish, null, http);
            uploadCheck = UploadOutTimeCheck();
            StartCoroutine(uploadCheck);
        }
    }
    /// <summary>
    /// 上传超时检查
    /// </summary>
    private IEnumerator UploadOutTimeCheck()
    {
        yield return new WaitForSeconds(10f);
        // An empty link after the wait means no usable reply yet; a reply that comes later still
        // hides the message and shares.
        if (string.IsNullOrEmpty(this.defaultShareUrl))
        {
            MonoSingleton<UIMessage>.Instance.Hide();
            MonoSingleton<UIMessage>.Instance.Show(ASLocalization.Instance.GetString("HTTP_UPLOAD_ERROR"), 2);
        }
    }
    private void UploadVideoFinish(object zipdata, object param)
    {
        Debug.Log("------UploadVideoFinish---------");
        // Hides the uploading message from HttpUploadVideo whatever the outcome.
        MonoSingleton<UIMessage>.Instance.Hide();
        HttpRequestState state = param as HttpRequestState;
        string newStr = state._HttpRetStr;

        // The reply is URL-unescaped before JSON decoding, and its Url key supplies the link.
        newStr = WWW.UnEscapeURL(newStr);
        if (newStr == null)
        {
            Debug.LogError("http return nil");
            return;
        }
        Debug.Log("-------------" + newStr);
        object objJson = MiniJSON.jsonDecode(newStr);
        if (objJson is Hashtable)
        {
            Hashtable hashtable = objJson as Hashtable;

            if (hashtable != null && hashtable.ContainsKey("Url"))
            {
                string url = hashtable["Url"].ToString();
                Debug.Log(url);
                Debug.Log("-------returl----");
                // Caching the link lets the timeout check see success, and it makes later Share
                // calls skip the upload.
                defaultShareUrl = url;

                ShareSDKHelper.Instance.ShareHtml5Video(url);
            }
            else
            {
                Debug.LogError("jsondecode error or no Url key:" + newStr);
                return;
            }
        }
        else
        {
            Debug.Log(newStr);

            Debug.LogError(" json is error");
        }
    }
    public void Close()
    {
        Hide();
    }

    public void PlayerVideo()
    {
        Debug.Log("-----PlayerVideo----1--");
        // Clicks while a video is playing are ignored, including during the load delay, because
        // playering is already true then.
        if (playering)
        {
            return;
        }
        if (playerBtn != null)
        {
            playerBtn.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            playering = true;
        }
        MicroPhoneInput.getInstance().StopPlayRecord();
        // The first play loads the file through a coroutine; after that, isloading is true and the
        // loaded media is just shown and restarted.
        if (!isloading)
        {
            playLoad = LoadAndPlayVideo(ShareRecManager.Instance.GetLastVideoPath());
            StartCoroutine(playLoad);
        }
        else
        {
            media.gameObject.SetActive(true);
            media.Play();
        }

    }
    private IEnumerator LoadAndPlayVideo(string video)
    {
        Debug.Log("-----PlayerVideo------:" + video);
        // Waits two seconds before loading; Hide stops this coroutine if the panel closes first.
        yield return new WaitForSeconds(2f);
        media.gameObject.SetActive(true);
        // The path is passed as a file:/ URL in front of the absolute path.
        media.Load("file:/" + video);
        media.Play();
        isloading = true;
        // When playback ends, the media hides, the play icon comes back and audio state is
        // restored, as in stopvideo.
        media.OnEnd = delegate
        {
            if (playerBtn != null)
            {
                media.gameObject.SetActive(false);
                playerBtn.gameObject.transform.GetChild(0).gameObject.SetActive(true);
                playering = false;
                MicroPhoneInput.getInstance().RevertAudioState();
            }
        };
    }
    void Videoinit(string movepaht)
    {
        MobileMovieTexture media = this.transform.GetComponentInChildren<MMT.MobileMovieTexture>();
        media.m_MoviePath = movepaht;
        media.Play();
    }

    public void Hide()
    {
        if (_InstancePanel)
        {
            DestroyImmediate(_InstancePanel.gameObject);
            // Stops any pending load or timeout coroutine so it cannot act on the destroyed
            // panel's media or messages.
            if (playLoad != null)
            {
                StopCoroutine(playLoad);
                playLoad = null;
            }
            if (playering)
            {
                MicroPhoneInput.getInstance().RevertAudioState();
                playering = false;
            }
            if (uploadCheck != null)
            {
                StopCoroutine(uploadCheck);
                uploadCheck = null;
            }
            _InstancePanel = null;
        }
    }
}
