/*
 * Wraps the ShareSDK component on this object. It builds the Hashtables of share fields (image,
 * title, url, type and more) that the SDK's menu or direct share calls take. It saves screenshots,
 * icons and GIF bytes to disk for those shares, and shows a share panel prefab under the 2D UI
 * camera. Start waits for file preparation before reading localized titles, links and random text
 * pools and hooking the result handler, so the share methods depend on it having run.
 * DoCaptureScreenAndSave stores the screenshot path in _PngSavePath, which GetShareHashImage and
 * SaveLocal read later.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using AllStarClient;
using AllStarProto;
using cn.sharesdk.unity3d;

//ShareSDK 分享SDK
public class ShareSDKHelper : MonoSingleton<ShareSDKHelper>
{
    //发送的上下文
	public enum ENUM_ContextType
    {
        /// <summary>
        /// The int values double as request IDs handed to the SDK: Video is 1, Gif is 2 and Html5
        /// is 4.
        /// </summary>
        None = 0,
		Video,
        Gif,
        Image,
        Html5,
    }

    public enum ENUM_PanelType
    {
        /// <summary>
        /// Picks the prefab for Show(type, tex): Gif uses _GifPrefab and Image uses _Prefab.
        /// </summary>
        Gif = 0,
        Image,
    }
	
    // 预设
    public GameObject _Prefab;
    public GameObject _GifPrefab;

	/// <summary>
	/// The one live panel; Show destroys any earlier panel through Hide before creating a new one,
	/// and GetShareEvent needs it to be set.
	/// </summary>
	private GameObject 			_InstancePanel;

	private ShareSDK 			ssd;
	/// <summary>
	/// Replaced in Start by the localized WEIXIN_SHARE_TITLE; it fills most text fields of a GIF
	/// share.
	/// </summary>
	private string 				_ShareTitle = "AllStar";
	private string 				_ShareUrl = string.Empty;
	private string 				_ShareSite = string.Empty;
    
    //分享文本框的
    private string _ShareDefaultTempContent = string.Empty;
    /// <summary>
    /// Four localized share texts, each with weight 1, from which DoShareHtml5 draws one at random.
    /// </summary>
    private WeightCalculator<string> _StringCalculator;
    /// <summary>
    /// Eleven localized icon names, each with weight 1, from which DoShareHtml5 draws one at
    /// random.
    /// </summary>
    private WeightCalculator<string> _StringShareIconUrl;
    /// <summary>
    /// Suffix of the SHARE_HTML5_ localization key that ShareHtml5Video looks up.
    /// </summary>
    public string _curTempName;

	public delegate void SetTextureDelegate(Texture tex);

    private PlatformType[] typeArray;
    
    /// <summary>
    /// 截图存储路径
    /// </summary>
    private string _PngSavePath;

	/// <summary>
	/// 启动预加载
	/// </summary>
	/// <returns></returns>
	IEnumerator Start()
	{        
		// Polls once per frame until AppMain reports the files prepared; only then are the
		// localized strings read and the handler attached.
		while (!AppMain.FilePrepareReady)
		{
			yield return 0;
		}
        InitStringCalculator();

		_ShareTitle = Singleton<ASLocalization>.Instance.GetString("WEIXIN_SHARE_TITLE");
		_ShareUrl = Singleton<ASLocalization>.Instance.GetString("WEIXIN_SHARE_URL");
		_ShareSite = Singleton<ASLocalization>.Instance.GetString("WEIXIN_SHARE_SITE");
        _ShareDefaultTempContent = Singleton<ASLocalization>.Instance.GetString("SHARE_DEFAULT_HTML5_CONTENT");
		ssd = GetComponent<ShareSDK>();
        // The delegate type selects the four-argument overload below, which reports successful
        // shares to the server.
        ssd.shareHandler = ShareResultHandler;
	}
    /// <summary>
    /// 初始化文本
    /// </summary>
    private void InitStringCalculator()
    {
        _StringCalculator = new WeightCalculator<string>();
        _StringCalculator.AddElement(Singleton<ASLocalization>.Instance.GetString("WEIXIN_SHARE_CONTENT_1"), 1);
        _StringCalculator.AddElement(Singleton<ASLocalization>.Instance.GetString("WEIXIN_SHARE_CONTENT_2"), 1);
        _StringCalculator.AddElement(Singleton<ASLocalization>.Instance.GetString("WEIXIN_SHARE_CONTENT_3"), 1);
        _StringCalculator.AddElement(Singleton<ASLocalization>.Instance.GetString("WEIXIN_SHARE_CONTENT_4"), 1);
        _StringShareIconUrl = new WeightCalculator<string>();

        // Runs i from 1 to 11 inclusive, adding WEIXIN_SHARE_ICON_1 through WEIXIN_SHARE_ICON_11.
        for (int i = 1; i <= 11; ++i )
        {
            _StringShareIconUrl.AddElement(Singleton<ASLocalization>.Instance.GetString("WEIXIN_SHARE_ICON_" + i), 1);
        }
    }

    /// <summary>
    /// 分享消息回调监听 
    /// </summary>
    /// <param name="reqID"></param>
    /// <param name="state"></param>
    /// <param name="type"></param>
    /// <param name="result"></param>
    private void ShareResultHandler(int reqID, ResponseState state, 
                                        PlatformType type, Hashtable result) {
	// Only a success is reported to the server, with the platform as an int and the request ID. A
	// failure logs the error_code and error_msg entries of result.
	switch (state) {
            case ResponseState.Success:
            {   
                print ("share successfully - share result :");
		        print (MiniJSON.jsonEncode(result));
                StatisticalDataHelp.NofityShareTemplateToServer((int)type, reqID);
            }
                break;
            case ResponseState.Fail:
            {
    	                 UnityEngine.Debug.LogError("fail! error code = " + result["error_code"] +
						                    "; error msg = " + result["error_msg"]);
            }
    			break;
            case ResponseState.Cancel:
            {
                print("cancel !");
            }
    			break;
		    }
	}
	private void ShareResultHandler (ResponseState state, PlatformType type, 
										 Hashtable shareInfo, Hashtable error, bool end) {
		// Same three outcomes as the overload above, but it logs through ATrace, reads failure
		// details from the separate error table and reports nothing to the server.
		switch (state) {
            case ResponseState.Success:
            {
                ATrace.Log("share result :");
		        ATrace.Log(MiniJSON.jsonEncode(shareInfo));
            }
    			break;
            case ResponseState.Fail:
            {
			    ATrace.Log("fail! error code = " + error["error_code"] +
						    "; error msg = " + error["error_msg"]);
            }
    			break;
            case ResponseState.Cancel:
    			ATrace.Log("cancel !");
                break;
		    }
	}
    private Hashtable GetShareHashImage()
    {
        // Image-only share table of type "1" built around the last screenshot path, with every
        // text field empty.
        Hashtable content = new Hashtable();
		content ["image"] 					= _PngSavePath;
		content ["title"] 					= string.Empty;
		content ["description"] 			= string.Empty;
		content ["url"] 					= string.Empty;
		content ["type"] 					= "1";
		content ["siteUrl"] 				= string.Empty;
		content ["site"] 					= string.Empty;
		content ["comment"] 				= string.Empty;
		content ["text"] 					= string.Empty;
        return content;
    }
    /// <summary>
    /// 分享Html5视频
    /// </summary>
    /// <param name="videoid"></param>
    /// <param name="pass"></param>
    public void DoShareHtml5(string videoid, string pass)
    {
		string title 				= _ShareTitle;
        // Picks one of the four texts and one of the eleven icon names at random by weight.
        string sharecontent = _StringCalculator.RandomGetElement();
        string shareicon = _StringShareIconUrl.RandomGetElement();
        // The icon asset is loaded by name without ".jpg"; Replace removes every occurrence.
        // SaveAsstBundleIconToLocal appends ".jpg" again when writing the file.
        shareicon = shareicon.Replace(".jpg", string.Empty);
        string shareUrl = Singleton<ASLocalization>.Instance.GetString("WEIXIN_SHARE_TEMPURL");
        // Fills every #videoid# and #pass# placeholder in the localized template URL.
        shareUrl = shareUrl.Replace("#videoid#", videoid);
        shareUrl = shareUrl.Replace("#pass#", pass);
        //加载icon
        BaseLoader<CommonLoader>.Instance.StartLoad("basetextures/shareicon", shareicon, 
        delegate(object obj, object param) {
            // Runs when the icon load completes. A null or unsavable texture shows a two-second
            // failure message and shares nothing. Otherwise the menu opens with request ID Html5
            // (4).
            string iconpath = SaveAsstBundleIconToLocal(shareicon, obj);
            if (iconpath == null)
            {
                ATrace.LogError("icon error:"+shareicon);
                MonoSingleton<UIMessage>.Instance.Show(Singleton<ASLocalization>.Instance.GetString("SHARE_FAIL_ICON_NOT_FOUND"), 2f);
                return;
            }
            DoShareImageText((int)ENUM_ContextType.Html5, shareUrl, 
                                    title, sharecontent, 
                                    iconpath);
        }, null, true);
    }
    /// <summary>
    /// 存储Icon
    /// </summary>
    /// <param name="name"></param>
    /// <param name="obj"></param>
    /// <returns></returns>
    private string SaveAsstBundleIconToLocal(string name, object obj)
    {
        // Returns the path of the written JPG, or null when obj is null or any step throws. An obj
        // that is not a Texture2D makes texture null, so EncodeToJPG throws and the catch returns
        // null.
        if (obj == null)
        {
            ATrace.LogError("SaveAsstBundleImgToLocal error obj is nil:" + name);
            return null;
        }
        string saveUrl = null;
        try
        {
            Texture2D texture = obj as Texture2D;
            byte[] iconbytes = texture.EncodeToJPG(100);
            string savePath = AssetBundlePlatformPathManager.GetStarIconPath();

            if (!Directory.Exists(savePath))
            {
                // Create a new folder.
                Directory.CreateDirectory(savePath);
            }
            // The folder path is joined without adding a separator, so the file lands inside it
            // only if the path already ends with one.
            saveUrl = savePath + name + ".jpg";
            File.WriteAllBytes(saveUrl, iconbytes);
        }
        catch (Exception ex)
        {
            ATrace.Log(ex.ToString());
            saveUrl = null;
        }
        return saveUrl;
    }
    public void DoShareImageText(int reqID, string linkurl, string title, string content, string iconUrl)
    {
        string url = linkurl;
        // Type "2" table: content doubles as description, comment and text, the link fills url and
        // siteUrl, and the title also fills site.
        Hashtable content1 = new Hashtable();
        content1["content"] = content;
        content1 ["image"] = iconUrl;
             
        content1 ["title"] = title;
        content1 ["description"] = content;
        
        content1 ["url"] = url;
        content1 ["siteUrl"] = url;
        content1 ["site"] = title;

        content1 ["type"] = "2";
        content1 ["comment"] = content;
        content1 ["text"] = content;
        PlatformType[] platforms = new PlatformType[] 
        {
            PlatformType.SinaWeibo, 
            PlatformType.QQ, 
            PlatformType.QZone, 
            PlatformType.WeChatFavorites, 
            PlatformType.WeChat, 
            PlatformType.WeChatMoments, 
            PlatformType.SMS, 
            PlatformType.Mail,
            PlatformType.Bluetooth
        };
        // Opens the SDK's share menu offering these nine platforms, tagged with the caller's
        // request ID.
        ssd.ShowShareMenu(reqID, platforms, content1, 0, 0);
    }
    /// <summary>
    /// 分享视频 -- 这里替换成分享Html5视频
    /// </summary>
    /// <param name="shareurl"></param>
    public void ShareHtml5Video(string shareurl)
    {
        string title = Singleton<ASLocalization>.Instance.GetString("SHARE_VIDEO_TITLE");
        string keyname = "SHARE_HTML5_" + _curTempName;
        string content1 = Singleton<ASLocalization>.Instance.GetString(keyname);
        // When the lookup returns the key itself, the key is treated as missing and the default
        // HTML5 text from Start is used.
        if (keyname.Equals(content1))
        {
            content1 = _ShareDefaultTempContent;
        }
        // Shares with request ID Video (1) and a fixed shareicon.jpg path on the device as the
        // image.
        DoShareImageText((int)ENUM_ContextType.Video, 
                                shareurl, title, content1, 
                                AssetBundlePlatformPathManager.GetFullSaveZipPathOnDevice("shareicon.jpg"));
    }
    /// <summary>
    /// 分享视频
    /// </summary>
    public void ShareVideo(string title, string content1, string videostr)
    {
        // Type "4" table shared directly to WeChat without a menu; videostr goes in the image
        // entry, and the description, links, site and music entries are fixed values.
        Hashtable content = new Hashtable();
        content["content"] = content1;
        content["image"] = videostr;     
        content ["title"] = title;
        content ["description"] = "test description";
        content ["url"] = "http://sharesdk.cn";
        content ["type"] = "4";
        content ["siteUrl"] = "http://sharesdk.cn";
        content ["shareTheme"] = "classic";
        content ["site"] = "ShareSDK";
        content ["musicUrl"] = "http://mp3.mwap8.com/destdir/Music/2009/20090601/ZuiXuanMinZuFeng20090601119.mp3";
        content ["shareType"] = "4";
        ssd.ShareContent(0, PlatformType.WeChat, content);
    }
    public void DoShareImage(PlatformType type, SetTextureDelegate cb)
    {
    }
    /// <summary>
    /// 将截图保存到本地相册
    /// </summary>
    public IEnumerator SaveLocal()
    {      
        string path = "file:///" + _PngSavePath;
        WWW www = new WWW(path);
        while (!www.isDone)
        {
            yield return 0;
        }

        Texture2D tex = www.texture;

        // Encode texture into PNG
        byte[] imagebytes = tex.EncodeToPNG();

        string destination = Application.persistentDataPath;
        DateTime dt = DateTime.Now;
        // The file name comes from the local time, down to the second.
        string outputFile 			=  
    "IMAGE_" + dt.ToString("yyyy-MM-dd-HH-mm-ss") + ".png";

        if (Application.platform == RuntimePlatform.Android) 
        {
            // Only Android gets a gallery folder; elsewhere the file is written to the app's
            // persistent data folder.
            destination = "/mnt/sdcard/DCIM/Camera";
            if (!Directory.Exists(destination))
            {
                // Create a new folder.
                Directory.CreateDirectory(destination);
            }
        }

        string fullfile = destination + "/" + outputFile;
        File.WriteAllBytes(fullfile, imagebytes);
        //调用android新分享模块		
        MonoSingleton<AndroidPluginController>.Instance.NofifyScanPhotoShop();
    }

    public string SaveGifToLocal(byte[] bytes) 
    {
        // Returns an empty string for null bytes. Otherwise it writes one fixed file,
        // allstar_sharegif, in persistent data, replacing any earlier GIF, and returns that path.
        string fullSavePath = string.Empty;

        if (bytes == null)
        {
            return fullSavePath;
        }

        fullSavePath = Application.persistentDataPath + "/allstar_sharegif";

        File.WriteAllBytes(fullSavePath, bytes);

        return fullSavePath;
    }
    /// <summary>
    /// 选择平台分享Gif
    /// </summary>
    public void DoShareGif(PlatformType shareType, string imgpath)
    {
        // Type "6" table shared straight to the chosen platform with request ID Gif (2). The title
        // fills description, site, comment and text, and the share URL fills url and siteUrl.
        Hashtable content = new Hashtable();
        content["image"] = imgpath;
        
        content ["title"]        = _ShareTitle;
        content ["description"]  = _ShareTitle;
        content ["url"]          = _ShareUrl;
        content ["type"]         = "6";
        
        content ["siteUrl"]      = _ShareUrl;
        content ["site"]         = _ShareTitle;
        content ["comment"]      = _ShareTitle;
        content ["text"]         = _ShareTitle;
        ssd.ShareContent((int)ENUM_ContextType.Gif, shareType, content);
    } 
    /// <summary>
    /// 截图纹理存储
    /// </summary>
    /// <param name="tex"></param>
    /// <returns></returns>
    public IEnumerator SaveLocalTex(Texture2D tex)
    {      
        // Encode texture into PNG
        byte[] imagebytes = tex.EncodeToPNG();

        // Saves like SaveLocal but from a texture already in memory, into an ARphoto folder on
        // Android, then shows a two-second saved message. It yields only at the end, so all the
        // work happens in the coroutine's first step.
        string destination = Application.persistentDataPath;
        DateTime dt = DateTime.Now;
        string outputFile 			=  
    "IMAGE_" + dt.ToString("yyyy-MM-dd-HH-mm-ss") + ".png";

        if (Application.platform == RuntimePlatform.Android) 
        {
            destination = "/mnt/sdcard/DCIM/ARphoto";
            if (!Directory.Exists(destination))
            {
                // Create a new folder.
                Directory.CreateDirectory(destination);
            }
        }

        string fullfile = destination + "/" + outputFile;
        File.WriteAllBytes(fullfile, imagebytes);
       //调用android新分享模块
        MonoSingleton<AndroidPluginController>.Instance.NofifyScanPhotoShop();
        MonoSingleton<UIMessage>.Instance.Show(Singleton<ASLocalization>.Instance.GetString("IMG_SAVE_TO_LOCAL"), 2f);
        yield return 0;
    }

    /// <summary>
    /// 截取屏幕并保存
    /// </summary>
    public IEnumerator DoCaptureScreenAndSave(SetTextureDelegate cb)
    {
		//截屏
        yield return new WaitForEndOfFrame();
        // Waiting for the end of the frame first lets ReadPixels copy the finished frame into a
        // full-screen RGB24 texture without mipmaps.
        int width = Screen.width;
        int height = Screen.height;

        Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0, true);            
        
        // Encode texture into PNG
        byte[] imagebytes = tex.EncodeToPNG();
        // The texture is destroyed right after encoding; only the PNG bytes and the file remain.
        Destroy(tex);

        DateTime dt = DateTime.Now;
        String outputFile = dt.ToString("yyyy-MM-dd-HH-mm-ss");
        // Stored for GetShareHashImage and SaveLocal, which read the latest capture from this
        // path.
        _PngSavePath = Application.persistentDataPath + "/allstar_" + outputFile + ".png";

        File.WriteAllBytes(_PngSavePath, imagebytes);

		// With a callback, the saved file is read back through WWW and handed over as a new
		// texture. A null texture skips the callback, and the request is disposed either way.
		if (cb != null)
		{
			string url = "file:///" + _PngSavePath;
	        WWW w = new WWW(url);
	        while (!w.isDone)
	        {
	            yield return 0;
	        }
	        Texture2D loadedTex = w.texture;
	        if (loadedTex != null)
	        {
	            cb(loadedTex);
	        }

	        w.Dispose();
		}
    }
    /// <summary>
    /// 截图界面
    /// </summary>
    /// <param name="tex"></param>
    public void Show(ENUM_PanelType type, Texture tex)
    {
        GameObject go = null;
        if (type == ENUM_PanelType.Gif)
        {
            go = _GifPrefab;
        }
        else if (type == ENUM_PanelType.Image)
        {
            go = _Prefab;
        }

        Show(tex, go); 
    }

	public ShareEvent GetShareEvent()
	{
		// Needs a panel from an earlier Show; returns the first ShareEvent found on the panel or
		// its children.
		ShareEvent shareevent = _InstancePanel.GetComponentInChildren<ShareEvent>();
		
		return shareevent;
	}

    public ShareEvent ShowGifPanle()
    {
        // The GIF panel is shown with no texture, and its ShareEvent is returned to the caller.
        this.Show(ENUM_PanelType.Gif, null);
        return GetShareEvent();
    }

    public void Show(Texture tex)
    {
        this.Show(ENUM_PanelType.Image, tex);
    }

	public void Show(Texture tex, GameObject go)
	{		
		// Keeps a single panel alive. Hide runs first when one exists, which also re-enables UI
		// events on the camera manager.
		if(_InstancePanel != null)
		{
			Hide();
		}
		_InstancePanel = MonoBehaviour.Instantiate(go);
	
		_InstancePanel.SetActive(true);
		
		MiscUtility.ChangeTransformParentZero(MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera.gameObject.transform, _InstancePanel.transform, true);
	    _InstancePanel.transform.localPosition = new Vector3(0, 0, -1);
		ShareEvent shareevent = _InstancePanel.GetComponentInChildren<ShareEvent>();
		
		// The panel prefab must hold a ShareEvent, which receives the texture, or null for the GIF
		// panel.
		shareevent.SetTexture(tex);
	}

	public void Hide()
	{
		// UI events are re-enabled even when no panel exists, so any call to Hide turns them back
		// on.
		MonoSingleton<CameraManager>.Instance.SetUIEventEnable(true);
		if(_InstancePanel)
		{
			GameObject.DestroyImmediate(_InstancePanel.gameObject);
			_InstancePanel = null;
		}
	}
}
