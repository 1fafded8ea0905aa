/*
 * Holds runtime data for paged star lists, tags, per-star AR zip package lists, and the download
 * and unzip of those zips. Server requests go through NetworkUtility commands, and their default
 * handlers store the reply and call SetDirty so that code polling GetDirty can see the change.
 * Paging keeps an offset that steps by the page size and is bounded by the total count the last
 * list reply reported. A zip download runs HttpDownLoad as a coroutine, which waits until
 * HttpRequestHelper drops the request. StartDownloadUnzipArZip chains the download into unzipping
 * to a device path and recording the zip's md5 in the local version XML.
 */
using UnityEngine;
using System.Collections;
using AllStarCommonDefine;
using AllStarProto;
using System.Collections.Generic;
using PMDefine;
using static LuaWidget.ReadLua;
using System;

public class RuntimeARPackageData : RuntimeDataBase
{    
    public ZipVersionHelper _ServerPathZipVersionHelper;
    /// <summary>
    /// Offset of the first star on the current page.
    /// </summary>
    int _CurrentStartNumber;
    /// <summary>
    /// Total star count from the last successful list reply; it stays 0 until one arrives, so
    /// IsTail is true before that.
    /// </summary>
    int _CurrentTotalCount;
    public sGetAllStarResp _CacheStarRsp;
    public List<sAllStarInfo> _CurrentStarList=new List<sAllStarInfo>();
    public List<string> _Tags = new List<string>();
    Dictionary<long, List< sAllStarArZip>> _StarPackageDic = new Dictionary<long, List<sAllStarArZip>>();
    Dictionary<long, List<sAllStarArZip>> _PlayerPackageDic = new Dictionary<long, List<sAllStarArZip>>();
    public UnityEngine.Transform _LineFrom;
    public UnityEngine.Transform _LineEnd;
    /// <summary>
    /// Page size used for both the request and the offset step.
    /// </summary>
    public int _GetCountOnce = 16;
    public RuntimeARPackageData()
    {
    
    }
    
    public override void DoAllRequestFromServer()
    {
        // The base call sets bHaveRequestFromServer, so only the first call gets past this check.
        if(bHaveRequestFromServer)
        {
            return;
        }
        base.DoAllRequestFromServer();
      
    }
    
    public override void Update()
    {
        base.Update();
    }
    public void GetTagFromServer(NetworkCommandBase.OnReceiveDelegate cb = null)
    {
        GetAllStarTagCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetAllStarTagCmd>();
        // Without a caller callback, OnGetStarTagRsp stores the tags; a caller callback replaces
        // that step.
        if (cb == null)
        {
            cmd.Send(OnGetStarTagRsp);
        }
        else
        {
            cmd.Send(cb);
        }
    }
    public void OnGetStarTagRsp(object obj, int errorcode)
    {
        sGetAllStarTagResp tagRsp = obj as sGetAllStarTagResp;
        if (tagRsp != null)
        {
            _Tags = tagRsp.tags;
        }
        // Dirty is set even when the reply was not a tag response, so observers refresh either
        // way.
        SetDirty();
    }
    public void ResetStartNumber()
    {
        _CurrentStartNumber = 0;
    }
    public bool IsHead()
    {
        // True when stepping back one page would go below zero, e.g. offset 8 with page size 16
        // gives -8.
        if (_CurrentStartNumber - _GetCountOnce < 0)
        {
            return true;                
        }
        return false;
    }
    public bool IsTail()
    {
        // True when the next page would start at or past the total, e.g. offset 32, size 16, total
        // 48 gives 48 >= 48.
        if (_CurrentStartNumber + _GetCountOnce >= _CurrentTotalCount)
        {
            return true;
        }
        return false;
    }
    public bool  RequestNextPage(string tag)
    {
        
      
        // Returning true means no request was sent; false means the offset moved and a request
        // went out.
        if (  IsTail())
        {           
            _CurrentStartNumber = System.Math.Max(_CurrentStartNumber, 0);
           
            return true;
        }
        _CurrentStartNumber +=_GetCountOnce;
        
        RequestStarFromServerByTag(tag);
        return false;
      
    }
    public bool   RequestPrePage(string tag)
    {
        
        if (  IsHead())
        {
            _CurrentStartNumber = System.Math.Max(_CurrentStartNumber, 0);
            return true;
        }
        // Steps back one page; IsHead has already ruled out a negative result.
        _CurrentStartNumber-=_GetCountOnce;
        RequestStarFromServerByTag(tag);
        

        return false;
    }
   
    public void RequestStarFromServerByCondition(string condition)
    {

        AllStarProto.GetAllStarCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetAllStarCmd>();

        cmd.Send(condition, OnGetStarList);
    }
    public void RequestStarFromServerByTag(string tag)
    {

        AllStarProto.GetAllStarCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetAllStarCmd>();
  
        // The reply lands in OnGetStarList, which replaces the current page.
        cmd.Send(_CurrentStartNumber, _GetCountOnce,  tag,OnGetStarList);
        Debug.Log("Get Once Star List:" + _CurrentStartNumber);
    }
    public void OnGetStarList(object obj, int errorcode)
    {

        // Cleared first, so a failed or empty reply leaves no stale page behind.
        _CurrentStarList.Clear();
      
        AllStarProto.sGetAllStarResp rsp = obj as AllStarProto.sGetAllStarResp;
        if (rsp == null || errorcode != 0)
        {
            SetDirty();
            return;
        }
        Debug.Log("OnGetStarList:" + rsp.infos.Count);
        _CurrentStarList = new List<sAllStarInfo>(rsp.infos);
        if (rsp.infos.Count> 0)
        {
            // Only non-empty replies are cached, so _CacheStarRsp keeps the last page that held
            // stars.
            _CacheStarRsp = rsp;
        }
        Debug.Log("OnGetStarList :" + rsp.infos.Count);
        // The reported total drives IsTail on the next paging call.
        _CurrentTotalCount = rsp.num;
        SetDirty();
    }

    public void GetStarPackageFromServer(long id, bool isStar, NetworkCommandBase.OnReceiveDelegate cb = null)
    {
        AllStarProto.GetStarTitleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetStarTitleCmd>();
        // A caller callback replaces OnGetStarPackage, so nothing is stored unless the caller
        // calls SetStarPackage itself.
        if (cb==null)
        {
            cmd.Send(id, isStar, OnGetStarPackage);
        }
        else
        {
            cmd.Send(id, isStar, cb);
        }
        
    }
    public void CancelGetStarPackageFromServer(NetworkCommandBase.OnReceiveDelegate cb)
    {
        AllStarProto.GetStarTitleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetStarTitleCmd>();
        
        cmd.UnregisterListen(cb);       
    }
   
    public void SetStarPackage( object rspobj, int errorcode)
    {
        AllStarProto.sGetStarTitleResp req = rspobj as AllStarProto.sGetStarTitleResp;
        if (req!=null&&errorcode==0)
        {
            // Replaces any earlier zip list for the same star id.
            _StarPackageDic[req.id] = req.zips;
        }
    }
    public void OnGetStarPackage(object obj, int errorcode)
    {
        SetStarPackage(obj, errorcode);
        SetDirty();
    }
    
    public List<AllStarProto.sAllStarArZip> GetStarZipDataList(long id)
    {
        if (_StarPackageDic.ContainsKey(id))
        {
            return _StarPackageDic[id];
        }
        // On a miss a new empty list is returned and not stored.
        return new List<AllStarProto.sAllStarArZip>();
    }
    public AllStarProto.sAllStarInfo GetStarInfoFromIndex(int index)
    {
        if(_CurrentStarList.Count>index&&index>=0)
        {
            return _CurrentStarList[index];
        }
        return null;

    }
    public AllStarProto.sAllStarInfo GetStarInfo(long id)
    {
        // Only searches the current page, not every star the server has.
        foreach (var item in  _CurrentStarList )
        {
            if(item.id==id)
            {
                return item;
            }
        }
        return null;
    }
    public int GetStarCount()
    {
        return _CurrentStarList.Count;
    }

    public delegate void OnWWWDownloadedDelegate(object zipdata, object param);
    //http load
    Dictionary<long, WWW> _DownloadingWWWDic = new Dictionary<long, WWW>();
    /// <summary>
    /// Completed HTTP request states keyed by zip URL; OnHttpEnded fills it and
    /// RemoveDownloadingOne clears it.
    /// </summary>
    Dictionary<string, HttpRequestState> _DownloadingRequestDic = new Dictionary<string, HttpRequestState>();
    public void RemoveDownloadingOne(AllStarProto.sAllStarArZip zipdata)
    {
        HttpRequestHelper.Instance.RemoveHttpRequestStateDownloading(zipdata);
       
        if (_DownloadingRequestDic.ContainsKey(zipdata.url))
        {
           
            _DownloadingRequestDic.Remove(zipdata.url);  
        }
    }
    public void StartDownloadArZip(AllStarProto.sAllStarArZip zipdata, OnWWWDownloadedDelegate cb)
    {
        // The coroutine runs on this component, so it stops if the component's GameObject is
        // disabled or destroyed.
        StartCoroutine(HttpDownLoad(zipdata, cb));
    }


    void OnHttpEnded(object data, object param)
    {
        HttpRequestState request = param as HttpRequestState;
        AllStarProto.sAllStarArZip zip = data as AllStarProto.sAllStarArZip;
        // Stored by URL, so two zips with the same URL share one slot.
        _DownloadingRequestDic[zip.url] = request;      
    }
    IEnumerator HttpDownLoad(AllStarProto.sAllStarArZip zipdata, OnWWWDownloadedDelegate cb)
    {
        RuntimeARPackageData data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        AllStarProto.sAllStarInfo star = data.GetStarInfo(zipdata.starid);
        string fullloadname = zipdata.url;
        HttpRequestHelper.Instance.DownloadAsyn(zipdata, OnHttpEnded);
        // Polls once per frame until the helper no longer reports the zip as downloading.
        while (HttpRequestHelper.Instance.GetHttpRequestStateDownloading(zipdata) != null)
        {
            yield return 0;
        }
        // The callback fires only if OnHttpEnded stored a state for this URL; then both the
        // helper's entry and the local entry are removed.
        if (_DownloadingRequestDic.ContainsKey(zipdata.url))
        {
            HttpRequestState request = _DownloadingRequestDic[zipdata.url];
            if (cb != null)
            {
                cb(zipdata, request);
            }
            RemoveDownloadingOne(zipdata);
        }
    }
    //www
    IEnumerator WWWDownLoad(AllStarProto.sAllStarArZip zipdata, OnWWWDownloadedDelegate cb)
    {
        // Waits until the end of the current frame before checking for a download already under
        // way.
        yield return new WaitForEndOfFrame();
        // A download already running for this zip id is not started a second time.
        if (_DownloadingWWWDic.ContainsKey(zipdata.id))
        {           
            yield break;
        }
       
        

        RuntimeARPackageData data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        AllStarProto.sAllStarInfo star = data.GetStarInfo(zipdata.starid);
        string fullloadname = zipdata.url;
        Debug.Log("Download ************************ Zip:" + fullloadname);
        WWW w = new WWW(fullloadname);
        w.threadPriority = ThreadPriority.High;
        Application.backgroundLoadingPriority = ThreadPriority.Low;
        _DownloadingWWWDic[zipdata.id] = w;
        while (!w.isDone)
        {
            // Checks for completion once per second rather than every frame.
            yield return new WaitForSeconds(1);
        }
       
        Application.backgroundLoadingPriority = ThreadPriority.High;
        byte[] data1= w.bytes;
        if(cb!=null)
        {
            // This path hands the callback raw bytes, while HttpDownLoad hands it an
            // HttpRequestState.
            cb(zipdata, data1);
        }
    }
    public WWW GetWWWProgress(long id)
    {
        // Returns null when no download is tracked for this id.
        if (_DownloadingWWWDic.ContainsKey(id))
        {
            WWW w = _DownloadingWWWDic[id];
            return w;
        }
        return null;
    }
    /// <summary>
    /// Per-zip callbacks for the download-then-unzip chain, keyed by the zip data object.
    /// </summary>
    Dictionary<AllStarProto.sAllStarArZip, OnWWWDownloadedDelegate> _DownloadUnzipCBDic = new Dictionary<sAllStarArZip, OnWWWDownloadedDelegate>();
    public void StartDownloadUnzipArZip(AllStarProto.sAllStarArZip zipdata, OnWWWDownloadedDelegate cb)
    {
        // A later call for the same zip replaces the stored callback.
        _DownloadUnzipCBDic[zipdata] = cb;       
        StartDownloadArZip(zipdata, OnDownloadFinish);
    }
    void OnDownloadFinish(object data, object param)
    {
        AllStarProto.sAllStarArZip zip = data as AllStarProto.sAllStarArZip;
        HttpRequestState request = param as HttpRequestState;
        AllStarProto.sAllStarInfo starinfo = GetStarInfo(zip.starid);
        // Target folder is the device zip path for path/fileName, ending with a slash.
        string specifName = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice(zip.path + "/" + zip.fileName)+"/";   
        // The downloaded bytes are unzipped, and the zip data is passed through so OnUnzipFinish
        // knows which zip finished.
        StartCoroutine(ZipLoader.Instance.DoingUnzip( specifName, request._MemStream.ToArray() , OnUnzipFinish, data ));

    }
    
    public void OnUnzipFinish(object data)
    {
        AllStarProto.sAllStarArZip zip = data as AllStarProto.sAllStarArZip;
        AllStarProto.sAllStarInfo starinfo = GetStarInfo(zip.starid);
        string md5 = zip.md5;
        // An empty md5 skips the version update; zip.path is passed as the star name for the
        // version file.
        if (md5 != string.Empty)
        {
            UpdateCurrentVersionFile(zip.path,  zip.fileName, md5);
        }
        if(_DownloadingWWWDic.ContainsKey(zip.id))
        {           
            // Disposes the WWW before removing it so its resources are released.
            _DownloadingWWWDic[zip.id].Dispose();
            _DownloadingWWWDic.Remove(zip.id);
        }       
        // The callback runs with a null param and is then removed; an entry holding a null
        // callback is left in place.
        if(_DownloadUnzipCBDic.ContainsKey(zip)&&_DownloadUnzipCBDic[zip]!=null)
        {
            _DownloadUnzipCBDic[zip](zip, null);
            _DownloadUnzipCBDic.Remove(zip);
        }

    }
   
    public IEnumerator StartZipVersionFromServer(string starName, BaseLoader<CommonLoader>.OnLoadedDelegate cb)
    {
        yield return new WaitForEndOfFrame();
        string serverurl = AssetBundlePlatformPathManager.GetHttpStarVersionFilePath(starName);
        ZipVersionHelper newHelper = new ZipVersionHelper();
        WWW w = new WWW(serverurl);
      
        // Polls each frame until the request completes, then parses the response text as the
        // version XML.
        while (!w.isDone )
        {
            yield return 0;
        }

        //load by string，or you can use xml text file...
        newHelper.LoadVersionXmlString(w.text);

        if (cb != null)
        {
            // The callback receives the parsed helper as its first argument.
            cb(newHelper, null);
        }
    }
    public ZipVersionHelper GetCurrentLocalVersionFile(string starName)
    {
        // Reads the star's version XML from its device path into a new helper.
        string saveLocal = AssetBundlePlatformPathManager.GetZipStarVersionFilePathOnDevice(starName);
        ZipVersionHelper helper = new ZipVersionHelper();
        helper.LoadVersionXml(saveLocal);
        return helper;

    }
    
    public void UpdateCurrentVersionFile( string starName, string package, string md5)
    {
        // Loads the file, adds the md5 for the package and writes it back to the same path, so two
        // updates running at once can overwrite each other's entry.
        ZipVersionHelper helper = GetCurrentLocalVersionFile(starName);
        helper.AddFileMd5( package, md5);
        string xmlloaclpath = AssetBundlePlatformPathManager.GetZipStarVersionFilePathOnDevice(starName);
        helper.GenVersionXml(xmlloaclpath);
    }

    

    
 
}
