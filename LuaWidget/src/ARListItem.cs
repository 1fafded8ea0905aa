/*
 * A list row for one downloadable AR zip package, showing its name, an icon fetched from its
 * zipIcon URL, and a download state that drives a progress slider and labels. Fill sets the state
 * through CheckVersion, where an active WWW or HTTP download wins over comparing the server md5
 * with the local version file's md5. Update redraws progress and labels from that state every
 * frame, and OnDoUpdate can raise it to downloading. A click either starts a download, opens the
 * AR view, or offers to restart a running download. A finished download rechecks the version and
 * then opens the view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllStarProto;

public class ARListItem : UIItemBase
{
    /// <summary>
    /// ARPkgListFrame reads this to detect downloads in progress and sets it before Fill, but
    /// Fill's CheckVersion overwrites it whenever the data is a package.
    /// </summary>
    public ENUMITEMDOWNLOADSTATE _DState;

    public UILabelKVHelper _PackageNameLabel;
    public UILabelKVHelper _StateLabel;
    public UISlider _Slider;
    public UILabel _ProgressLabel;
    public UITexture _IconTexture;

    bool _HasIcon;

    public LoadingProgressController _ProgressControl;
    public enum ENUMITEMDOWNLOADSTATE
    {
        EDS_NOTDOWNLOAD,    //未下载
        EDS_OUTOFDATE,  //未更新
        EDS_UPTODATE,   //已更新
        EDS_DOWNLOADING,//正在下载
    }

    void Start()
    {
        base.Start();

        _HasIcon = false;
    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }

    public override void Fill(object data, ItemClickDelegate cb = null)
    {
        base.Fill(data, cb);

        sAllStarArZip dat = data as sAllStarArZip;

        if (dat != null)
        {
            CheckVersion();

            string name = dat.name;
            // Only these two casings of the extension are stripped for display; any other casing
            // stays in the name.
            name = name.Replace(".zip", string.Empty);
            name = name.Replace(".Zip", string.Empty);

            if (_PackageNameLabel)
            {
                _PackageNameLabel.Refresh(((int)_DState).ToString(), name);
            }

            if (!_HasIcon)
            {
                _HasIcon = true;

                StartCoroutine(StartLoadIcon());
            }
        }
    }

    IEnumerator StartLoadIcon()
    {
        sAllStarArZip info = GetData() as sAllStarArZip;

        if (info == null)
        {
            yield break;
        }

        // Polls the request once per frame until it is done; on an error the icon is left as it
        // was.
        WWW w = new WWW(info.zipIcon);

        while (!w.isDone)
        {
            yield return 0;
        }

        if (w.error != null)
        {
            yield break;
        }

        if (w.texture != null && _IconTexture != null)
        {
            _IconTexture.mainTexture = w.texture;
        }

        w.Dispose();
    }

    protected virtual void Update()
    {
        // Starts the icon load for rows whose data arrived without Fill starting it. It does so
        // only while the row is active in the hierarchy, since coroutines cannot run on inactive
        // objects.
        if (!_HasIcon && GetData() != null && gameObject.activeInHierarchy)
        {
            _HasIcon = true;

            StartCoroutine(StartLoadIcon());
        }

        sAllStarArZip dat = GetData() as sAllStarArZip;

        // Maps the state to a progress value each frame: the live HTTP request progress while
        // downloading, otherwise fixed values of 0, 1 or 0.5 for not downloaded, up to date and
        // out of date.
        if (_DState == ENUMITEMDOWNLOADSTATE.EDS_DOWNLOADING)
        {
            RuntimeARPackageData data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();

            HttpRequestState hs = MonoSingleton<HttpRequestHelper>.Instance.GetHttpRequestStateDownloading(dat);

            if (hs != null)
            {
                SetProgress(hs._Progress);
            }
        }
        else if (_DState == ENUMITEMDOWNLOADSTATE.EDS_NOTDOWNLOAD)
        {
            SetProgress(0);
        }
        else if (_DState == ENUMITEMDOWNLOADSTATE.EDS_UPTODATE)
        {
            SetProgress(1);
        }
        else if (_DState == ENUMITEMDOWNLOADSTATE.EDS_OUTOFDATE)
        {
            SetProgress(0.5f);
        }

        string state = ((int)_DState).ToString();

        if (_StateLabel)
        {
            _StateLabel.Refresh(state, null);
        }

        //下载状态还是正常贴图直接刷 
        if (dat != null)
        {
            string name = dat.name;
            name = name.Replace(".zip", string.Empty);
            name = name.Replace(".Zip", string.Empty);
            if (_PackageNameLabel != null)
            {
                _PackageNameLabel.Refresh(((int)_DState).ToString(), name);
            }
        }
    }

    protected override void OnDoUpdate(RuntimeDataBase data)
    {
        // Only raises the state to downloading when a WWW or HTTP request exists for this package;
        // lowering it is left to CheckVersion.
        if ((data as RuntimeARPackageData) != null)
        {
            RuntimeARPackageData rad = data as RuntimeARPackageData;

            sAllStarArZip dat = GetData() as sAllStarArZip;

            WWW ww = rad.GetWWWProgress(dat.id);

            if (ww != null)
            {
                _DState = ENUMITEMDOWNLOADSTATE.EDS_DOWNLOADING;
            }

            HttpRequestState hs = MonoSingleton<HttpRequestHelper>.Instance.GetHttpRequestStateDownloading(dat);

            if(hs!=null)
            {
                _DState = ENUMITEMDOWNLOADSTATE.EDS_DOWNLOADING;
            }
        }
    }

    void CheckVersion()
    {
        RuntimeARPackageData data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();

        sAllStarArZip zipData = GetData() as sAllStarArZip;

        // Any active download is checked before the md5s, so a package being re-downloaded reads
        // as downloading even if its old local copy still matches.
        WWW ww = data.GetWWWProgress(zipData.id);

        if (ww != null)
        {
            _DState = ENUMITEMDOWNLOADSTATE.EDS_DOWNLOADING;

            return;
        }

        HttpRequestState hs = MonoSingleton<HttpRequestHelper>.Instance.GetHttpRequestStateDownloading(zipData);

        if (hs != null)
        {
            _DState = ENUMITEMDOWNLOADSTATE.EDS_DOWNLOADING;

            return;
        }

        string md5new = zipData.md5;

        string md5old = data.GetCurrentLocalVersionFile(zipData.path).GetFileMd5(zipData.fileName);

        // For example, server md5 "ab" with local "ab" gives up to date, local empty gives not
        // downloaded, and local "cd" gives out of date. An empty server md5 never counts as up to
        // date.
        if (md5new != string.Empty && md5new == md5old)
        {
            _DState = ENUMITEMDOWNLOADSTATE.EDS_UPTODATE;
        }
        else if (md5old == string.Empty)
        {
            _DState = ENUMITEMDOWNLOADSTATE.EDS_NOTDOWNLOAD;
        }
        else
        {
            _DState = ENUMITEMDOWNLOADSTATE.EDS_OUTOFDATE;
        }
    }

    public void OnClickItem()
    {
        StartCoroutine(StartOperation());
    }

    IEnumerator StartOperation()
    {
        if (_ProgressControl != null)
        {
            _ProgressControl.gameObject.SetActive(true);
        }

        yield return 0;

        if (_DState == ENUMITEMDOWNLOADSTATE.EDS_NOTDOWNLOAD)
        {
            SetProgress(0);

            yield return 0;

            OnDownloadOK();
        }
        else if (_DState == ENUMITEMDOWNLOADSTATE.EDS_OUTOFDATE)
        {
            SetProgress(0.5f);

            yield return 0;

            OnDownloadOK();
        }
        else if (_DState == ENUMITEMDOWNLOADSTATE.EDS_UPTODATE)
        {
            SetProgress(1f);
            yield return 0;

            OnViewOK();
        }
        else if (_DState == ENUMITEMDOWNLOADSTATE.EDS_DOWNLOADING)
        {
            // The progress control is hidden again because the choice dialog takes its place;
            // accepting restarts the download through OnReDownload.
            if (_ProgressControl != null)
            {
                _ProgressControl.gameObject.SetActive(false);
            }

            //正在下载
            MonoSingleton<UIMessageChoose>.Instance.Show("正在下载中!如果时间过长,可重新下载,要重新下载吗?", OnReDownload, OnCancel);
        }
    }

    //下载
    void OnDownloadOK()
    {
        StartCoroutine(StartDownLoad());
    }

    void OnCancel()
    {

    }

    void OnViewOK()
    {
        // Only acts when the current exercise is an ARShowExercise. It opens the camera, hands the
        // package to the "AR" frame of the current ARShowUI, then tracks the package's path and
        // file name. The progress control is hidden in every case.
        ARShowExercise ar = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();

        if (ar != null)
        {

            sAllStarArZip zip = GetData() as sAllStarArZip;

            RuntimeARPackageData data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();

            ar.OpenCamera();

            ARShowUI ui = GameStateController.Instance.GetCurrentUI<ARShowUI>();

            if (ui != null)
            {
                ARShowARFrame f = ui.GetFrameCollection().Get<ARShowARFrame>("AR");

                f.SetPkgData(zip);
            }

            ar.OpenTracking(zip.path, zip.fileName);
        }

        if (_ProgressControl != null)
        {
            _ProgressControl.gameObject.SetActive(false);
        }
    }

    void OnReDownload()
    {
        CancelDownload();
        StartCoroutine(StartDownLoad());
    }

    public void CancelDownload()
    {
        sAllStarArZip zipData = GetData() as sAllStarArZip;

        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().RemoveDownloadingOne(zipData);
    }

    IEnumerator StartDownLoad()
    {
        // The state turns to downloading before the md5 check, so Update looks for a live request
        // from the next frame on.
        _DState = ENUMITEMDOWNLOADSTATE.EDS_DOWNLOADING;

        RuntimeARPackageData data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();

        sAllStarArZip zipdata = GetData() as sAllStarArZip;

        string md5new = zipdata.md5;

        string md5old = data.GetCurrentLocalVersionFile(zipdata.path).GetFileMd5(zipdata.fileName);

        // Uses the same rule as CheckVersion: a matching non-empty md5 means the local copy is
        // current, so only a localized notice shows for 2 seconds.
        if (md5new != string.Empty && md5new == md5old)
        {
            string lang = Singleton<ASLocalization>.Instance.GetString("ALREADY_NEW_VERSION");

            MonoSingleton<UIMessage>.Instance.Show(lang, 2f);

            yield break;
        }

        string fullloadname = zipdata.url;

        data.StartDownloadUnzipArZip(zipdata, OnDownloadUnzipFinish);
    }

    void OnDownloadUnzipFinish(object data, object param)
    {
        CheckVersion();

        OnViewOK();
    }

    void OnDownloadProgress(float progress)
    {
        SetProgress(progress);
    }

    void SetProgress(float progress)
    {
        if (_Slider != null)
        {
            // The slider and percent label show the inverse of progress, while the progress
            // control gets the raw value. For example, progress 0.25 gives slider 0.75 and label
            // "75%".
            float t = 1 - progress;

            _Slider.value = t;

            if (_ProgressLabel)
            {
                _ProgressLabel.text = string.Format("{0}%", (int)(t * 100));
            }
        }

        if (_ProgressControl != null)
        {
            _ProgressControl.SetProgress(progress);
        }
    }
}
