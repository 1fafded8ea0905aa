/*
 * Shows the AR packages of one selected star. FillParentItem copies the clicked star into a parent
 * item, asks the server for its packages, and plays a fly-in animation, then a line animation,
 * before revealing the package scroll view. When the runtime package data updates, OnDoUpdate
 * builds one ARListItem per package, and CheckFileMd5 rebuilds them with states from comparing
 * server and local md5s. Going back asks for confirmation while any row is downloading, and
 * confirming cancels every row's download.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllStarProto;

public class ARPkgListFrame : UIUpdateBase
{
    public UIItemCollection _Collection;

    public UIGrid _Grid;

    public ARStarItem _ParentItem;

    public sAllStarInfo _CurrentStar;

    public TRSAnimation _LineAni;

    public GameObject _PkgScrollView;


    //适应审核
    public static string _curItemName;

    void Start()
    {

    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }

    public void FillParentItem(ARStarItem staritem)
    {
        _ParentItem.Fill(staritem.GetData(), null);

        sAllStarInfo dat = _ParentItem.GetData() as sAllStarInfo;
        
        _curItemName = dat.name;    
        
        if (dat != null)
        {
            _CurrentStar = dat;

            // The second argument to GetStarPackageFromServer is false only for the star named
            // "Player".
            if (dat.name == "Player")
            {
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().GetStarPackageFromServer(dat.id, false, null);
            }
            else
            {
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().GetStarPackageFromServer(dat.id, true, null);
            }
        }

        if (_PkgScrollView)
        {
            _PkgScrollView.SetActive(false);
        }
        // The parent item is placed on the clicked item in world space. Its animation then starts
        // from the clicked item's local position, with zero rotation and the clicked scale
        // converted into the parent's space, so it seems to lift off the clicked item.
        _ParentItem.transform.position = staritem.transform.position;
        Vector3 localpos = staritem.transform.localPosition;

        Vector3 startscale = _ParentItem.transform.InverseTransformVector(staritem.transform.lossyScale);
        //播放动画 点到的那个item 飞到左上  看那个父亲的动画

        TRSAnimation ta = _ParentItem.gameObject.GetComponent<TRSAnimation>();

        if (ta != null)
        {
            ta.SetStartTransform(localpos, Vector3.zero, startscale);

            ta.Play(false, OnItemAniEnd);
        }
    }

    void OnItemAniEnd()
    {
        if (_LineAni != null)
        {
            _LineAni.Play(false, OnLineEnd);
        }
    }

    void OnLineEnd()
    {
        if (_PkgScrollView)
        {
            _PkgScrollView.SetActive(true);
        }
    }

    protected override void OnDoUpdate(RuntimeDataBase basedata)
    {
        // Rows are first built as not downloaded. The CheckVersion coroutine runs synchronously up
        // to its first yield, clearing them and rebuilding them with md5-based states before the
        // grid is repositioned here; it repositions once more a frame later.
        _Collection.ClearItems();

        RuntimeARPackageData data = basedata as RuntimeARPackageData;

        if (data != null)
        {
            List<sAllStarArZip> list = data.GetStarZipDataList(_CurrentStar.id);

            foreach (sAllStarArZip zipdat in list)
            {
                CreateItem(zipdat, ARListItem.ENUMITEMDOWNLOADSTATE.EDS_NOTDOWNLOAD);
            }

            StartCoroutine(CheckVersion(_CurrentStar.id));
        }

        _Grid.Reposition();
    }

    public ARListItem CreateItem(sAllStarArZip zipData, ARListItem.ENUMITEMDOWNLOADSTATE state)
    {
        ARListItem item = _Collection.CreateItem<ARListItem>();

        item._DState = state;

        item.Fill(zipData, OnItemClick);

        return null;
    }

    public void OnItemClick(UIItemBase item)
    {
        ARListItem it = item as ARListItem;

        it.OnClickItem();
    }

    public void OnBack()
    {
        bool isdownloading = false;

        // One row in the downloading state is enough to require confirmation before leaving.
        List<UIItemBase> list = _Collection._Items;

        foreach (UIItemBase it in list)
        {
            ARListItem temp = it as ARListItem;

            if (temp != null)
            {
                if (temp._DState == ARListItem.ENUMITEMDOWNLOADSTATE.EDS_DOWNLOADING)
                {
                    isdownloading = true;

                    break;
                }
            }
        }

        if (isdownloading)
        {
            MonoSingleton<UIMessageChoose>.Instance.Show("现在退出会取消下载哦!", OnDownloadingQuitOK, OnDownloadingQuitCancel);

            return;
        }

        if (_Collection)
        {
            _Collection.ClearItems();
        }

        gameObject.SetActive(false);

        _LineAni.SetHead();
    }
    void OnDownloadingQuitOK()
    {
        List<UIItemBase> list = _Collection._Items;

        foreach (UIItemBase it in list)
        {
            ARListItem temp = it as ARListItem;

            if (temp != null)
            {
                // Cancels for every row, not only the ones that are downloading.
                temp.CancelDownload();
            }
        }

        if (_Collection)
        {
            _Collection.ClearItems();
        }

        gameObject.SetActive(false);

        _LineAni.SetHead();
    }
    void OnDownloadingQuitCancel()
    {

    }

    public void OnCheckVersion()
    {
        StartCoroutine(CheckVersion(_CurrentStar.id));
    }

    IEnumerator CheckVersion(long starid)
    {
        _Collection.ClearItems();

        RuntimeARPackageData data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();

        CheckFileMd5();

        yield return 0;

        _Grid.Reposition();
    }

    void CheckFileMd5()
    {
        RuntimeARPackageData data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();

        List<sAllStarArZip> list = data.GetStarZipDataList(_CurrentStar.id);

        //这里只用比较主版本就行  单个文件需要下载的时候会检查主版本
        foreach (sAllStarArZip zipdata in list)
        {
            ZipVersionHelper lvi = data.GetCurrentLocalVersionFile(zipdata.path);

            string md5new = zipdata.md5;

            string md5old = lvi.GetFileMd5(zipdata.fileName);

            // Packages with an empty server md5 get no row. Otherwise an empty local md5 gives not
            // downloaded, a different non-empty one gives out of date, and an equal one gives up
            // to date.
            if (md5new != string.Empty)
            {
                if (md5new != md5old && md5old != string.Empty)
                {
                    CreateItem(zipdata, ARListItem.ENUMITEMDOWNLOADSTATE.EDS_OUTOFDATE);
                }
                else if (md5new != md5old && md5old == string.Empty)
                {
                    CreateItem(zipdata, ARListItem.ENUMITEMDOWNLOADSTATE.EDS_NOTDOWNLOAD);
                }
                else if (md5new == md5old)
                {
                    CreateItem(zipdata, ARListItem.ENUMITEMDOWNLOADSTATE.EDS_UPTODATE);
                }
            }
        }
    }

    public void Close()
    {
    }

}
