/*
 * Browses star entries by tag in a paged list and, for a numeric id typed into the search box,
 * fetches that entry's AR zip and opens it for tracking. Picking a tag resets paging, requests
 * that tag's first page and clears the LoopScrollManager pages; arriving data reaches the middle
 * page through OnDoUpdate. A search runs a chain: DoOpenPackageDirect, OnGetStarPackage, then
 * CheckFileMd5, which either calls OnViewOK at once or first runs StartDownLoad, OnDownloadFinish
 * and OnUnzipFinish. _CurrentStarInfo and _CurrentARZip carry the entry through that chain, and
 * Update polls the download progress.
 */
using System.Collections;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using System;
using AllStarProto;

public class ARStarListFrame : UIFrameWithScrollView
{
    public GameObject     _LoadingCover;
    public UIInput        _SearchInput;
    public UIWidget       _WidthRelative;
    public UISlider       _Slider;
    public UILabel        _ProgressLabel;
    public UIPanel        _ListPanel;

    public LoopScrollManager _LoopStarView;
    public ARKindListManager _KindSelector;

    public GameObject     _BGMainCamera;

    /// <summary>
    /// Empty means no tag chosen yet; GetCurrentSelectTag fills it on first use.
    /// </summary>
    string _CurrentSelectTag = string.Empty;

    /// <summary>
    /// Entry and zip being opened; set by DoOpenPackageDirect and CheckFileMd5, cleared by OnViewOK
    /// or by an empty package reply.
    /// </summary>
    sAllStarInfo       _CurrentStarInfo;
    sAllStarArZip     _CurrentARZip;

    void Start ()
    {
        base.Start();
        // Gives the pager a way back to this frame for IsHead, IsTail and page requests.
        _LoopStarView._ParentFrame = this;

        // The frame starts in list mode, with the progress slider hidden and the list shown.
        _Slider.gameObject.SetActive(false);
        _ListPanel.gameObject.SetActive(true);

        RuntimeARPackageData ardata = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        // Tags are requested here with no callback; OnUnfoldKind later either uses the cached tags
        // or asks again with OnGetTag.
        ardata.GetTagFromServer(null);

        // A pending share id from the guide goes into the search box once and is then reset to 0,
        // so it is not applied again.
        if( ARGuideSystem._GuideShareID != 0 )
        {
            _SearchInput.value = ARGuideSystem._GuideShareID.ToString();
            ARGuideSystem._GuideShareID = 0;
        }
    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }

    void OnEnable()
    {
        base.OnEnable();
        // The background camera is shown only while this frame is enabled.
        if( _BGMainCamera != null )
        {
            _BGMainCamera.SetActive( true );
        }
    }

    void OnDisable()
    {
        base.OnDisable();
        if( _BGMainCamera != null )
        {
            _BGMainCamera.SetActive( false );
        }

        // Cancels the pending package request that was registered with OnGetStarPackage as its
        // callback.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().CancelGetStarPackageFromServer( OnGetStarPackage );
    }

    void OnUpdateItem(GameObject go, int index, int realIndex)
    {
        RuntimeARPackageData ardata = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        // Recycled rows can ask for indexes outside the loaded list; those rows are left
        // untouched.
        if( realIndex < 0 || ardata.GetStarCount() <= realIndex )
        {
            return;
        }

        sAllStarInfo info = ardata.GetStarInfoFromIndex(realIndex);
        ARStarItem startemUI = go.GetComponent<ARStarItem>();
        startemUI.SetData(info);
        startemUI._NameLabel.text = info.name;

        Debug.Log("UpdateItem:"+index+" R: " + realIndex);
    }

    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);

        // After the base fill, the current tag's list is requested; GetCurrentSelectTag falls back
        // to the first cached tag or to the fixed default.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().RequestStarFromServerByTag(GetCurrentSelectTag());
    }

    protected override void OnDoUpdate(RuntimeDataBase basedata)
    {
        RuntimeARPackageData data = basedata as RuntimeARPackageData;
        // Only AR package data reaches the pager, and only its middle page is refreshed.
        if( data )
        {
            _LoopStarView.UpdatePage(data);
        }
    }

    public void OnBack()
    {
        GameStateController.Instance.SwitchToMap();
    }

    public void OnSearch()
    {
        StatisticalDataHelp.SearchBoxEvent();
        if( _SearchInput != null )
        {
            RuntimeARPackageData ardata = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
            string  seek    = _SearchInput.value;
            // The input's placeholder text counts as an empty search.
            if( seek == _SearchInput.defaultText )
            {
                seek = string.Empty;
            }

            try
            {
                // Only input that parses as a 64-bit integer opens a package; for example, "12345"
                // gives id 12345. Empty or non-numeric text makes Convert.ToInt64 throw, the empty
                // catch ignores the exception, and nothing is requested.
                long userid = Convert.ToInt64(seek);
                var info = new sAllStarInfo();
                info.id = userid;
                // DoOpenPackageDirect checks for the name "Player" to request with
                // OnGetStarPackage as its callback.
                info.name = "Player";
                // The cover stays up until OnViewOK or an empty package reply hides it.
                _LoadingCover.SetActive(true);
                StartCoroutine(DoOpenPackageDirect(info));
            }
            catch (Exception)
            {
            }
            // The box is cleared whether or not the search parsed.
            _SearchInput.value = string.Empty;
        }
    }

    public bool IsHead()
    {
        RuntimeARPackageData ardata = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        return ardata.IsHead();
    }
    public bool IsTail()
    {
        RuntimeARPackageData ardata = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        return ardata.IsTail();
    }

    public bool RequestStarNextPage()
    {
        RuntimeARPackageData ardata = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        // LoopScrollManager shifts its pages only when this returns false.
        return ardata.RequestNextPage( GetCurrentSelectTag() );
    }


    public bool RequestStarPrePage()
    {
        string  seek    = _SearchInput.value;
        RuntimeARPackageData ardata = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        return ardata.RequestPrePage( GetCurrentSelectTag() );
    }

    void Update()
    {
        if( _CurrentARZip != null )
        {
            // While a zip is current, the helper's download state, if there is one, drives the
            // slider each frame.
            HttpRequestState state = MonoSingleton<HttpRequestHelper>.Instance.GetHttpRequestStateDownloading(_CurrentARZip);
            if( state != null )
            {
                SetProgress(state._Progress);
            }
        }
    }

    public void OnGetTag(object obj, int errorcode)
    {
        // Failed tag replies are dropped; a successful one is stored and then fills the selector.
        if( errorcode == 0 )
        {
            RuntimeARPackageData ardata = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
            ardata.OnGetStarTagRsp( obj, errorcode );
            OnUnfoldKind();
        }
    }

    public void OnUnfoldKind()
    {
        RuntimeARPackageData starpkg = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        // Cached tags are used directly; otherwise they are fetched, and OnGetTag calls back into
        // this method.
        if( starpkg._Tags.Count > 0 )
        {
            DoFillKind( starpkg._Tags );
        }
        else
        {
            starpkg.GetTagFromServer(OnGetTag);
        }
    }

    void DoFillKind(List<string> datas)
    {
        if( _KindSelector != null && datas != null && datas.Count > 0 )
        {
            // Filling the kind list selects the first tag only when no tag is selected yet.
            if( _CurrentSelectTag == string.Empty )
            {
                _CurrentSelectTag = datas[0];
            }
            _KindSelector.FillKind(datas, OnClickKind);
            _KindSelector.Show();
        }
    }

    void OnClickKind(UIItemBase item)
    {
        // Items without a string payload just close the selector.
        string data = item.GetData() as string;
        if(data != null)
        {
            _CurrentSelectTag = data;
            RuntimeARPackageData starpkg = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
            // Paging restarts from the first entry before the new tag is requested.
            starpkg.ResetStartNumber();
            starpkg.RequestStarFromServerByTag( GetCurrentSelectTag() );

            _KindSelector.Hide();
            // The pages show empty items until the new tag's data arrives.
            _LoopStarView.ResetAll();
        }
        else
        {
            _KindSelector.Hide();
        }
    }

    public void OnSelectKind()
    {
        if( _KindSelector != null )
        {
            _KindSelector.gameObject.SetActive(false);
        }
    }



    /// <summary>
    /// Resolves the tag on first use: the first cached tag, or the fixed default when none are
    /// cached. The choice is stored and reused until OnClickKind changes it.
    /// </summary>
    string GetCurrentSelectTag()
    {
        if( _CurrentSelectTag == string.Empty )
        {
            RuntimeARPackageData starpkg = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
            if( starpkg._Tags != null && starpkg._Tags.Count > 0 )
            {
                _CurrentSelectTag = starpkg._Tags[0];
            }
            else
            {
                _CurrentSelectTag = "全部";
            }

        }
        return _CurrentSelectTag;
    }

    public void OnSearchingBack()
    {
        _Slider.gameObject.SetActive(false);
        _ListPanel.gameObject.SetActive(true);
    }

    IEnumerator DoOpenPackageDirect(sAllStarInfo info)
    {
        // Switches to progress mode while the package is fetched.
        _Slider.gameObject.SetActive(true);
        _ListPanel.gameObject.SetActive(false);

        var stardata = info;
        _CurrentStarInfo = stardata;
        if( stardata != null )
        {
            // Only entries named "Player", the ones OnSearch builds, request with OnGetStarPackage
            // as callback. Other entries pass true and no callback, so this frame's chain does not
            // continue for them.
            if( stardata.name == "Player" )
            {
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().GetStarPackageFromServer(stardata.id,false,OnGetStarPackage);
            }
            else
            {
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().GetStarPackageFromServer(stardata.id,true,null);
            }
        }
        yield return 0;
    }

    public void OnGetStarPackage(object obj, int errorcode)
    {
        // The reply goes to the runtime data first, whatever the error code.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().SetStarPackage(obj, errorcode);

        sGetStarTitleResp resp = obj as sGetStarTitleResp;
        // A missing response or an empty zip list resets the UI and clears the current entry.
        if( resp != null && resp.zips.Count > 0 )
        {
            StartCoroutine( CheckFileMd5() );
        }
        else
        {
            var noPackage = Singleton<ASLocalization>.Instance.GetString("NO_PACKAGE_EXSIT");
            MonoSingleton<UIMessage>.Instance.Show( noPackage, 2f );
            _Slider.gameObject.SetActive(false);
            _ListPanel.gameObject.SetActive(true);

            _CurrentStarInfo = null;
            _CurrentARZip = null;
            _LoadingCover.SetActive(false);
        }
    }

    IEnumerator CheckFileMd5()
    {
        RuntimeARPackageData data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        // Only the first zip of the entry is examined, because the loop ends with break after one
        // pass. An empty list starts nothing and leaves both fields unchanged.
        List<sAllStarArZip> zipdatalist = data.GetStarZipDataList(_CurrentStarInfo.id);
        foreach( var zipdata in zipdatalist )
        {
            _CurrentARZip = zipdata;
            var localVerXml = data.GetCurrentLocalVersionFile(zipdata.path);

            string newmd5 = zipdata.md5;
            string oldmd5 = localVerXml.GetFileMd5(zipdata.fileName);

            // An empty server md5 matches no branch, so nothing is downloaded or shown.
            if( newmd5 != string.Empty )
            {
                // A differing md5 leads to a download whether or not a local md5 exists; an equal
                // md5 opens the local copy straight away.
                if( newmd5 != oldmd5 && oldmd5 != string.Empty )
                {
                    SetProgress(0);
                    // Each branch yields one frame so the slider value is drawn before the next
                    // step.
                    yield return 0;
                    OnDownloadOK();
                }
                else if( newmd5 != oldmd5 && oldmd5 == string.Empty )
                {
                    SetProgress(0);
                    yield return 0;
                    OnDownloadOK();
                }
                else if( newmd5 == oldmd5 )
                {
                    SetProgress(1);
                    yield return 0;
                    OnViewOK();
                }
            }
            break;
        }
    }

    void OnDownloadOK()
    {
        StartCoroutine(StartDownLoad());
    }

    void OnViewOK()
    {
        _Slider.gameObject.SetActive(false);
        _ListPanel.gameObject.SetActive(true);
        // Tracking opens only when the current exercise is an ARShowExercise. In every case the
        // chain's state is cleared and the cover is hidden.
        ARShowExercise show = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
        if( show != null )
        {
            sAllStarArZip zipdata = _CurrentARZip;
            RuntimeARPackageData ardata = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
            sAllStarInfo starinfo = ardata.GetStarInfo(zipdata.starid);

            show.OpenCamera();
            // Tracking locates the unpacked files by the zip's path and file name.
            show.OpenTracking(zipdata.path, zipdata.fileName);
        }

        _CurrentARZip = null;
        _CurrentStarInfo = null;
        _LoadingCover.SetActive(false);
    }

    IEnumerator StartDownLoad()
    {
        RuntimeARPackageData  data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();

        sAllStarArZip zipdata = _CurrentARZip;

        sAllStarInfo star = data.GetStarInfo(zipdata.starid);

        string md5new = zipdata.md5;
        string md5old = data.GetCurrentLocalVersionFile(zipdata.path).GetFileMd5(zipdata.fileName);
        // A second md5 check: an up-to-date local copy shows a notice and stops without
        // downloading.
        if( md5new != string.Empty && md5new == md5old )
        {
            var str = Singleton<ASLocalization>.Instance.GetString("ALREADY_NEW_VERSION");
            MonoSingleton<UIMessage>.Instance.Show( str, 2f );
            yield break;
        }

        string fullloadname = zipdata.url;
        // The completion callback expects the request state as its second argument.
        data.StartDownloadArZip( zipdata, OnDownloadFinish);
    }

    void OnDownloadFinish(object obj, object param)
    {
        sAllStarArZip arZipdata = _CurrentARZip;
        HttpRequestState state = param as HttpRequestState;

        sAllStarInfo starinfo = _CurrentStarInfo;

        // 解压到本地
        string finaldir = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice( arZipdata.path + "/" + arZipdata.fileName ) + "/";
        // The bytes in the request's memory stream are unzipped into the device folder for path +
        // "/" + fileName, with a trailing slash added.
        StartCoroutine( BaseLoader<ZipLoader>.Instance.DoingUnzip(finaldir, state._MemStream.ToArray(), OnUnzipFinish, arZipdata) );
    }

    void OnUnzipFinish(object data)
    {
        RuntimeARPackageData pkgData = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        // The runtime data is told about the unzip before OnViewOK clears _CurrentARZip.
        pkgData.OnUnzipFinish(_CurrentARZip);

        OnViewOK();
    }

    void SetProgress(float progress)
    {
        if( _Slider != null )
        {
            _Slider.value       = progress;
            if( _ProgressLabel )
            {
                // Shows the slider value as a truncated percent; for example, 0.456 gives "45%".
                _ProgressLabel.text = string.Format("{0}%", (int)(_Slider.value * 100));
            }
        }
    }
}
