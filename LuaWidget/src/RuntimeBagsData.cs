/*
 * Tracks up to five saved slots of role info, keyed by slot order, and mirrors server operations
 * on them. A fetch copies the listed infos into their slots. An upload stores the returned info in
 * its slot. A delete removes the slot only when the reply echoes the requested order. Each change
 * marks the data dirty so RuntimeDataManager can broadcast it. Upload and delete each keep one
 * pending callback in a field, so a second call made before the first reply replaces the first
 * caller's callback.
 */
using System.Collections.Generic;
using AllStarProto;
using System.IO;

public class RuntimeBagsData : RuntimeDataBase
{
    /// <summary>
    /// Slot order to info; GetEmptyOrder treats orders 0 to COUNT-1 as the valid slots.
    /// </summary>
    public Dictionary<int, sRoleArInfo> _CurrentBagsInfoDict = new Dictionary<int, sRoleArInfo>();
    public delegate void OnUpLoad();
    OnUpLoad onupload;
    public delegate void OnDelete(bool isDelete);
    OnDelete delete;
    /// <summary>
    /// Order of the most recent delete request, compared against the order echoed in the reply.
    /// </summary>
    int curDeleteOrder;
    const int COUNT = 5;
    public RuntimeBagsData()
        : base()
    {
    }
    public override void DoAllRequestFromServer()
    {
        if (bHaveRequestFromServer)
        {
            return;
        }
        // No request is issued here; RuntimeDataManager.DoAllRequestFromServer calls
        // GetBagsInfoFormServer directly.
        base.DoAllRequestFromServer();
    }

    public void SetUpdate()
    {
        SetDirty();
    }

    /// <summary>
    /// 获取第一个空闲的位置，已满时返回-1
    /// </summary>
    public int GetEmptyOrder()
    {
        int count = _CurrentBagsInfoDict.Count;
        // Returns the lowest free slot: with slots 0, 1 and 3 filled it returns 2, and with five
        // entries it returns -1.
        if(_CurrentBagsInfoDict.Count >= COUNT)
        {
            return -1;
        }
        for (int i = 0; i < COUNT; i++)
        {
            if (!_CurrentBagsInfoDict.ContainsKey(i))
            {
                return i;
            }
        }
        return count;
    }

    /// <summary>
    /// 从服务器获取已有回忆的参数
    /// </summary>
    public void GetBagsInfoFormServer()
    {
        GetTitleCmd getTitleCmd = Singleton<NetworkUtility>.Instance.GetCmd<GetTitleCmd>();
        getTitleCmd.Send(OnGetTitle);
    }

    private void OnGetTitle(object rsp, int errorcode)
    {
        sGetTitleResp sGetTitleResp = rsp as sGetTitleResp;
        for (int i = 0; i < sGetTitleResp.infos.Count; i++)
        {
            sRoleArInfo info = sGetTitleResp.infos[i];
            // The indexer overwrites or inserts, and slots missing from the reply are kept, not
            // removed.
            _CurrentBagsInfoDict[info.order] = info;
        }
        this.SetDirty();
    }

    /// <summary>
    /// 上传回忆信息到服务器
    /// </summary>
    /// <param name="pass">预览通行证</param>
    /// <param name="templateid">模板ID</param>
    /// <param name="order">第几份</param>
    /// <param name="name">以时间储存的名字</param>
    public void UploadTitle(long pass, int templateid, int order, string name, OnUpLoad callback = null)
    {
        // Stored in a field for OnUploadTitle; a null callback is allowed and simply skipped.
        onupload = callback;
        UpLoadTitleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<UpLoadTitleCmd>();
        cmd.Send(pass, templateid, order, name, OnUploadTitle);
    }
    /// <summary>
    /// 删除未打印未保存的回忆
    /// </summary>
    public void Delete(int order, OnDelete delete)
    {
        curDeleteOrder = order;
        this.delete = delete;
        RemoveTitleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<RemoveTitleCmd>();
        cmd.Send(order, DeleteCallBack);
    }

    private void DeleteCallBack(object rsp, int errorcode)
    {
        sRemoveTitleResp sRemoveTitleResp = rsp as sRemoveTitleResp;
        if (sRemoveTitleResp != null)
        {
            // If the reply echoes a different order, the caller gets false, no slot is removed,
            // and the return also skips the zip cleanup below.
            if (sRemoveTitleResp.order != curDeleteOrder)
            {
                if (delete != null)
                {
                    delete.Invoke(false);   
                }
                return;
            }
            _CurrentBagsInfoDict.Remove(sRemoveTitleResp.order);
            SetDirty();
            if (delete != null)
            {
                delete.Invoke(true);
            }
        }
        else
        {
            // A reply that is not an sRemoveTitleResp still reports true but leaves the slots
            // unchanged, then continues to the zip cleanup.
            if (delete != null)
            {
                delete.Invoke(true);
            }
        }

        //删除本地的.zip文件
        sSigninPlayerResp player = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._SigninPlayerRsp;
        // The folder path comes from the signed-in player's name, and Directory.Delete with true
        // removes the folder together with its contents.
        string path_star = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice("user_" + player.player.name);
        if (Directory.Exists(path_star))
        {
            Directory.Delete(path_star, true);
        }
    }

    /// <summary>
    /// 上传回返回打印回忆
    /// </summary>
    /// <param name="rsp"></param>
    /// <param name="errorcode"></param>
    private void OnUploadTitle(object rsp, int errorcode)
    {
        sUpLoadTitleResp sUpLoadTitleResp = rsp as sUpLoadTitleResp;
        if (sUpLoadTitleResp != null)
        {
            sRoleArInfo info = sUpLoadTitleResp.info;
            // Stores the returned info at its own order; SetDirty and the callback run even when
            // the reply is not the expected type.
            _CurrentBagsInfoDict[info.order] = info;
        }
        SetDirty();
        if (onupload != null)
        {
            onupload();
        }
    }
}
