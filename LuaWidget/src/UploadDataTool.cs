/*
 * Collects the user's text, photo and recognition images and uploads them as one multipart HTTP
 * form. DoUpload writes ARShow.xml to a temp folder and reads it back from disk. It also reads the
 * tracking XML from the same folder, posts everything to the upload URL, and reports the
 * package_id from the JSON reply. The success and failure callbacks are stored per call. The face
 * and record flags decide which photo and whether audio are included. SendUploadData forwards a
 * finished upload to the game server only while connected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using AllStarProto;
using UnityEngine;

public class UploadDataTool :MonoSingleton<UploadDataTool>
{
    /// <summary>
    /// 上傳文檔時(shí)返回的接口
    /// </summary>
    /// <param name="id"></param>
    public delegate void UploadHttpSuccess(long id);
    /// <summary>
    /// 上傳失敗后回調(diào)
    /// </summary>
    public delegate void UploadHttpFailed();

    //返回的上傳數(shù)據(jù)
    public string _texts;
	public Texture _photoTexture;
    public Texture _faceTexture;
    public Texture _recognizeTexture;

    private bool _isFace = false;
    private bool _isRecord = false;

    //上傳數(shù)據(jù)后的回調(diào)
    private UploadHttpSuccess successHttpFunc = null;
    private UploadHttpFailed failedHttpFunc = null;

    /// <summary>
    /// Chooses _faceTexture over _photoTexture as the uploaded photo.
    /// </summary>
    public void SetFaceModel(bool isface = false)
    {
        _isFace = isface;
    }

    /// <summary>
    /// Audio is uploaded only when this is true and DoUpload receives non-null bytes.
    /// </summary>
    public void SetRecordModel(bool isRecord = false)
    {
        _isRecord = isRecord;
    }

    public bool GetRecordModel()
    {
        return _isRecord;
    }

    /// <summary>
    /// 重置上傳的數(shù)據(jù)
    /// </summary>
    public void Reset()
    {
        _texts = string.Empty;
        _photoTexture = null;
        _faceTexture = null;
        _recognizeTexture = null;
	}
    /// <summary>
    /// 開始上傳數(shù)據(jù)
    /// </summary>
    /// <param name="order"></param>
    /// <param name="bytesRecord"></param>
    /// <param name="config"></param>
    /// <param name="httpSuccess"></param>
    /// <param name="httpFailed"></param>
    /// <returns></returns>
    public IEnumerator DoUpload(int order, byte[] bytesRecord, SceneConfig config, UploadHttpSuccess httpSuccess, UploadHttpFailed httpFailed)
    {
        // Lets the current frame finish rendering before the textures are encoded.
        yield return new WaitForEndOfFrame();

        successHttpFunc = httpSuccess;
        failedHttpFunc = httpFailed;

        var rsp = RuntimeDataManager.Instance.Get<RuntimePlayerData>()._SigninPlayerRsp;

        WWW result;
        WWWForm form = new WWWForm();
        form.AddField("playname", rsp.player.name);
        form.AddField("playid", rsp.player.id.ToString());
        Debug.Log("Upload User ID:" + rsp.player.id);
        // The package name is the player name plus "A", the order and ".zip". For example, "amy"
        // with order 3 gives "amyA3.zip".
        form.AddField("pkgname", rsp.player.name + "A" + order.ToString() + ".zip");

        if (_recognizeTexture != null)
        {
            // The textures must be Texture2D for JPG encoding.
            byte[] bytesTex = (_recognizeTexture as Texture2D).EncodeToJPG();
            form.AddBinaryData("image.jpg", bytesTex);
        }

        var _photo = _isFace ? _faceTexture : _photoTexture;

        if (_photo != null)
        {
            byte[] bytesPhoto = (_photo as Texture2D).EncodeToJPG();
            form.AddBinaryData("photo.jpg", bytesPhoto);
        }

        if (bytesRecord != null && _isRecord)
        {
            form.AddBinaryData("mp3.bytes", bytesRecord);
        }

        CreateARShowXml(config);

        var prePath = "file:///" + AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice("temp/temp/");

        var showXmlPath = prePath + "ARShow.xml";
        var wwwxmlShow = new WWW(showXmlPath);
        while (!wwwxmlShow.isDone)
        {
            yield return 0;
        }
        if (wwwxmlShow != null)
        {
            form.AddBinaryData("ARShow.xml", wwwxmlShow.bytes);
            wwwxmlShow.Dispose();
        }

        var imgList = new List<string>();
        imgList.Add("image");

        // Called just before the tracking XML is read from the same temp folder.
        ARShowTrackingConfig.GenOneAndroid(1, imgList);

        var trackXmlPath = prePath + "TrackingData_MarkerlessFast.xml";

        var wwwxmlTrack = new WWW(trackXmlPath);

        while (!wwwxmlTrack.isDone)
        {
            yield return 0;
        }

        if (wwwxmlTrack != null)
        {
            form.AddBinaryData("TrackingData_MarkerlessFast.xml", wwwxmlTrack.bytes);
            wwwxmlTrack.Dispose();
        }


        result = new WWW(AssetBundlePlatformPathManager._UploadUrl, form);
        while (!result.isDone)
        {
            yield return 0;
        }
        // A transport error logs, calls the failure callback and ends without parsing.
        if (result.error != null)
        {
            Debug.LogError("UpLoadError : " + result.error);

            if (failedHttpFunc != null)
                failedHttpFunc();
            yield break;
        }
        ATrace.Log(result.text, "Upload");

        // Uploads made without audio bytes are reported as source uploads.
        bool isSource = bytesRecord == null;

        SendMakeTempInfoToServer(isSource, config);

        //解析數(shù)據(jù)
        var dataObj = MiniJSON.jsonDecode(result.text);
        // A Hashtable reply without package_id ends with neither callback. A reply that is not a
        // Hashtable calls the failure callback.
        if (dataObj is Hashtable)
        {
            Hashtable dataTable = dataObj as Hashtable;
            if (dataTable != null && dataTable.ContainsKey("package_id"))
            {
                // package_id may decode as any numeric type, so it is converted to long.
                long id = Convert.ToInt64(dataTable["package_id"]);
                if (successHttpFunc != null)
                    successHttpFunc(id);
            }
            yield break;
        }
        if (failedHttpFunc != null)
            failedHttpFunc();
    }

    private void SendMakeTempInfoToServer(bool isSource, SceneConfig config)
    {
        // Reports whether a photo exists from _photoTexture, even when the face texture was the
        // one uploaded.
        StatisticalDataHelp.SendUserMakeTempInfoToServer(config.id.ToString(), config.name, 1, _texts, isSource, _photoTexture != null);
    }

    /// <summary>
    /// 發(fā)送數(shù)據(jù)到現(xiàn)有的協(xié)議
    /// </summary>
    /// <param name="pass"></param>
    /// <param name="templateid"></param>
    /// <param name="order"></param>
    /// <param name="name"></param>
    /// <param name="OnUpLoaded"></param>
    /// <returns></returns>
    public bool SendUploadData(long pass, int templateid, int order, string name, RuntimeBagsData.OnUpLoad OnUpLoaded)
    {
        // When disconnected it returns false without calling OnUpLoaded, so the caller must handle
        // that case.
        if (TNManager.isConnected)
        {
            RuntimeDataManager.Instance.Get<RuntimeBagsData>().UploadTitle(pass, templateid, order, name, OnUpLoaded);  //Send Data to Server;  
            return true;
        }
        return false;
    }

    /// <summary>
    /// 創(chuàng)建一個(gè)描述用戶上傳數(shù)據(jù)的Xml文件，然后返回其的byte[]流;
    /// </summary>
    /// <returns></returns>
    private byte[] CreateARShowXml(SceneConfig config)
    {
        // Builds one ARShow_starlistex entry under the ARShow_starlistexs root. It records the
        // title, the user text, the mode name, and the fixed "image" and "photo" names that match
        // the uploaded files.
        XmlDocument doc = new XmlDocument();
        XmlElement element_ARShow_starlistex0 = doc.CreateElement("ARShow_starlistexs");
        doc.AppendChild(element_ARShow_starlistex0);
        {
            XmlElement element_ARShow_starlistex = doc.CreateElement("ARShow_starlistex");
            element_ARShow_starlistex0.AppendChild(element_ARShow_starlistex);
            element_ARShow_starlistex.SetAttribute("ID", "1");
            element_ARShow_starlistex.SetAttribute("Index", "1");
            element_ARShow_starlistex.SetAttribute("Name", config.desc);//填寫文章標(biāo)題;
            element_ARShow_starlistex.SetAttribute("Image", "image");
            element_ARShow_starlistex.SetAttribute("Audio", string.Empty);
            element_ARShow_starlistex.SetAttribute("Text", _texts);
            element_ARShow_starlistex.SetAttribute("Photo", "photo");
            element_ARShow_starlistex.SetAttribute("Video", string.Empty);
            element_ARShow_starlistex.SetAttribute("Mode", config.name);
            element_ARShow_starlistex.SetAttribute("IsUser", "1");
        }
        var temppath = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice("temp/temp");

        // The folder is created on first use so doc.Save below has somewhere to write.
        if (!Directory.Exists(temppath))
        {
            Directory.CreateDirectory(temppath);
        }
        doc.Save(string.Format("{0}/ARShow.xml", temppath));

        // Also serializes the same document to a string and returns its ASCII bytes.
        StringWriter sw = new StringWriter();
        XmlTextWriter xtw = new XmlTextWriter(sw);
        doc.WriteTo(xtw);
        System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
        var byts = encoding.GetBytes(sw.ToString());

        return byts;
    }
}
