/*
 * Keeps the client's copy of notices, opuses and the hot-market result, filled by server commands
 * taken from NetworkUtility. DoAllRequestFromServer starts the notice, market-investigation and
 * opus requests. Notice responses are split into accepted and other lists sorted by grade; an
 * accepted notice with a nonzero finishTime becomes the recording notice, and a timer calls
 * ReqEndRecordNotice at that time. The first opus with a positive finishTime becomes the
 * publishing opus, with a timer that calls ReqOpusFinish. Responses flagged isDel clear the
 * recording or publishing state, and SetDirty marks the data as changed.
 */
using System;
using System.Collections.Generic;
using AllStarProto;
using UnityEngine;

public class RuntimeNotifyData : RuntimeDataBase
{
    public TalkSection _CurrentTalkSection;
    /// <summary>
    /// Replaced as a whole by OnGetOpus and edited by id through SetOpus.
    /// </summary>
    public List<sOpus> _OpusList;
    /// <summary>
    /// Set by CheckIfPublishing or OnStartOpus, and cleared only when a finish response has isDel
    /// set.
    /// </summary>
    public sOpus _CurrentPublishingOpus;
    /// <summary>
    /// Holds the latest market-investigation response, or null when that response was not an
    /// sGetHotsResp.
    /// </summary>
    public sGetHotsResp _HotRsp;
    public RuntimeNotifyData()
    {
        AcceptNotices = new List<sNotice>();
        OtherNotices = new List<sNotice>();
        _OpusList = new List<sOpus>();
        SetOpusesCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<SetOpusesCmd>();
        // OnSetOpus is registered as a listener on SetOpusesCmd, so its responses reach the opus
        // list without a Send from this class.
        cmd.RegisterListen(OnSetOpus);
    }


    /// <summary>
    /// Accepted notices, sorted by grade through SortWithGrade; AcceptNum counts them against the
    /// configured maximum.
    /// </summary>
    public List<sNotice> AcceptNotices { get; private set; }
    public List<sNotice> OtherNotices { get; private set; }

    public int AcceptNum
    {
        get { return AcceptNotices.Count; }

    }

    // Recording
    public sNotice CurRecordingNotice { get; private set; }
    /// <summary>
    /// Holds the recording notice just removed by ClearRecordingNotice, until
    /// FinishRecordingFinally clears it.
    /// </summary>
    public sNotice CurFinishNotice { get; private set; }

    /// <summary>
    /// Kept so ClearRecordingNotice can unregister the end-of-recording timer.
    /// </summary>
    public RuntimeTimerEventCenter.TiemrEventData CurRecordingTimerEventData { get; private set; }

    public override void Update()
    {
        base.Update();

    }

    public override void DoAllRequestFromServer()
    {

        // Returns early once bHaveRequestFromServer is set; otherwise, after the base call, it
        // starts an unpaid investigation (pay false) along with the notice and opus requests.
        if (bHaveRequestFromServer)
            return;
        base.DoAllRequestFromServer();
        ReqNoticesFromSvr();
        StartInvestigateMarket(false);
        GetOpusFromServer();
    }

    //Notices>>
    private void ReqNoticesFromSvr()
    {
        GetNotifyListCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetNotifyListCmd>();
        cmd.Send(RespNotifiesFromSvr);
    }

    private void RespNotifiesFromSvr(object obj, int errorCode)
    {
        if (errorCode != 0)
        {
            ATrace.LogError("响应通告列表请求发生错误，错误码:" + errorCode);
            return;
        }
        List<sNotice> tempAllNotices = (obj as sGetNoticesResp).notices;
        // An empty list leads to a free update request; its sGetSearchResp notices go through the
        // same SetNotifiesAndSort path.
        if (tempAllNotices.Count < 1)
        {
            ReqFreeUpdateNotifiesFromSvr();
        }
        else
        {
            SetNotifiesAndSort(tempAllNotices);
        }
    }

    public void ReqFreeUpdateNotifiesFromSvr()
    {

        UpdateNotifyListCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<UpdateNotifyListCmd>();
        // The 0 argument belongs to the free update; paid updates are priced by GetUpdatePay.
        cmd.Send(0, RespFreeUpdateNotifiesFromSvr);
    }

    private void RespFreeUpdateNotifiesFromSvr(object obj, int errorCode)
    {
        if (errorCode != 0)
        {
            ATrace.LogError("从服务器接收通告列表发生错误，错误码:" + errorCode);
            return;
        }
        List<sNotice> tempAllNotices = (obj as sGetSearchResp).notice;
        SetNotifiesAndSort(tempAllNotices);
    }

    //startNotice>>
    public void ReqStartRecordNotice(int cid, NetworkCommandBase.OnReceiveDelegate cb)
    {
        // The callback is stored under "StartRecord" and fired only on success, so on a nonzero
        // errorCode the caller is never called back.
        SetCallback("StartRecord", cb);
        DoStartRecordNotifyCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<DoStartRecordNotifyCmd>();
        cmd.Send(cid, true, false, RespStartRecordNotice);
    }

    public void RespStartRecordNotice(object obj, int errorCode)
    {
        if (errorCode != 0)
        {
            CurRecordingNotice = null;
            return;
        }

        // A response with isDel set leaves the recording state as it is, but the stored callback
        // still runs.
        if (!(obj as sDoNoticeResp).isDel)
        {
            ResetRecordingNotice((obj as sDoNoticeResp).notice);
        }

        DoCallback("StartRecord", obj, errorCode);
    }

    //endNotice >>

    public void ReqEndRecordNotice()
    {
        Debug.Log("免费倒计时结束,向服务器发送结束指令");

        DoStartRecordNotifyCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<DoStartRecordNotifyCmd>();
        // The three DoStartRecordNotifyCmd calls differ only in their flags: (true, false) to
        // start, (false, false) when the timer ends, (false, true) to speed up.
        cmd.Send(CurRecordingNotice.cid, false, false, RespEndRecordNotice);
    }

    public void ReqFastRecordNotice()
    {
        if (CurRecordingNotice != null)
        {
            DoStartRecordNotifyCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<DoStartRecordNotifyCmd>();
            cmd.Send(CurRecordingNotice.cid, false, true, RespFastRecordNotice);
        }
    }

    public void RespEndRecordNotice(object obj, int errorCode)
    {
        if (errorCode != 0)
        {

            ATrace.LogError("响应加速录制发生错误,通告ID：" + CurRecordingNotice.id + " 错误码:" + errorCode);
            return;
        }

        sDoNoticeResp rsp = obj as sDoNoticeResp;
        // ClearRecordingNotice also requires the response notice id to match the current recording
        // notice before it changes anything.
        if (rsp.isDel)
        {
            ClearRecordingNotice(rsp);
        }

        Debug.Log("响应免费录制结束");
    }

    public void RespFastRecordNotice(object obj, int errorCode)
    {

        if (errorCode != 0)
        {

            ATrace.LogError("响应加速录制发生错误,通告ID：" + CurRecordingNotice.id + " 错误码:" + errorCode);
            return;
        }

        sDoNoticeResp rsp = obj as sDoNoticeResp;
        if (rsp.isDel)
        {
            ClearRecordingNotice(rsp);
        }
        Debug.Log("响应加速录制结束");
    }

    public bool IsRecording()
    {
        if (CurRecordingNotice != null)
        {
            return true;

        }
        return false;
    }

    //开始发行相关
    private void CheckIfPublishing()
    {
        // Only the first opus with a positive finishTime is taken; if none has one,
        // _CurrentPublishingOpus keeps its previous value.
        foreach (sOpus opus in _OpusList)
        {
            if (opus.finishTime > 0)
            {
                _CurrentPublishingOpus = opus;
                Singleton<RuntimeTimerEventCenter>.Instance.RegisterEvent(_CurrentPublishingOpus.finishTime, ReqOpusFinish);
                return;
            }
        }
    }

    private void SetOpus(sOpus opus, bool del = false)
    {
        // With del set, entries with a matching id are removed; otherwise a matching entry is
        // replaced in place, or the opus is appended if no entry matches.
        if (del)
        {
            for (int i = 0; i < _OpusList.Count; i++)
            {
                sOpus opus1 = _OpusList[i];
                if (opus1.id == opus.id)
                {
                    _OpusList.Remove(opus1);
                }
            }
        }
        else
        {
            bool isexist = false;
            for (int i = 0; i < _OpusList.Count; i++)
            {
                sOpus opus1 = _OpusList[i];

                if (opus1.id == opus.id)
                {
                    _OpusList[i] = opus;
                    isexist = true;
                    break;
                }
            }
            if (!isexist)
            {

                _OpusList.Add(opus);
            }
        }
    }

    public void GetOpusFromServer()
    {
        GetOpusesCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetOpusesCmd>();
        cmd.Send(OnGetOpus);
    }

    public void OnGetOpus(object obj, int errorCode)
    {
        if (errorCode == 0)
        {
            var rsp = obj as sGetOpusesResp;
            if (rsp != null)
            {
                // A null cast keeps the old list, but CheckIfPublishing still runs on it.
                _OpusList = rsp.opus;
            }
            CheckIfPublishing();
        }
        else
        {
            return;
        }
    }

    public void OnSetOpus(object obj, int errorCode)
    {
        // errorCode is not checked here; only a null or mistyped response is ignored.
        sSetOpusResp rsp = obj as sSetOpusResp;
        if (rsp == null)
        {
            return;
        }
        sOpus temp = rsp.opus;
        SetOpus(temp);
        CheckIfPublishing();
    }

    public void StartOpus(long id, bool begin, NetworkCommandBase.OnReceiveDelegate cb = null)
    {
        SetCallback("StartOpus", cb);
        StartOpusesCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<StartOpusesCmd>();
        // begin is true to start publishing; ReqOpusFinish sends false for the same id.
        cmd.Send(id, begin, OnStartOpus);

    }

    public void OnStartOpus(object obj, int errorcode)
    {
        if (errorcode != 0)
        {
            return;
        }
        var rsp = obj as sOpusResp;
        // When isDel is set, the publishing state is left alone, but the stored "StartOpus"
        // callback still fires.
        if (rsp != null && !rsp.isDel)
        {
            _CurrentPublishingOpus = rsp.opus;
            Singleton<RuntimeTimerEventCenter>.Instance.RegisterEvent(rsp.opus.finishTime, ReqOpusFinish);

        }
        DoCallback("StartOpus", obj, errorcode);


    }

    public void ReqOpusFinish()
    {
        if (_CurrentPublishingOpus != null)
        {
            StartOpusesCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<StartOpusesCmd>();
            // Sends nothing when no opus is publishing.
            cmd.Send(_CurrentPublishingOpus.id, false, OnRespOpusFinish);
        }
    }

    public void OnRespOpusFinish(object obj, int errorcode)
    {
        var rsp = obj as sOpusResp;
        // Only a deletion clears the publishing opus and drops it from _OpusList; SetDirty runs in
        // every case.
        if (rsp != null && rsp.isDel)
        {
            _CurrentPublishingOpus = null;
            SetOpus(rsp.opus, true);

        }
        SetDirty();
    }

    //市场调查
    public void StartInvestigateMarket(bool pay)
    {
        HotMarketInvestigateCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<HotMarketInvestigateCmd>();
        cmd.Send(pay, OnInvestigateMarket);
    }

    private void OnInvestigateMarket(object obj, int errorcode)
    {
        // errorcode is not checked; a response of any other type leaves _HotRsp null.
        _HotRsp = obj as sGetHotsResp;
        SetDirty();
    }

    public void AddAcceptFromOhter(int cid)
    {
        // Moves the notice with this cid from OtherNotices to AcceptNotices; nothing happens if
        // OtherNotices has no such cid.
        sNotice notice = DeleteNotice(OtherNotices, cid);
        if (notice != null)
        {
            AddNotice(AcceptNotices, notice);
        }
    }

    public sNotice DeleteNotice(List<sNotice> list, int cid)
    {
        // Removes only the first notice with a matching cid and returns it at once, so the foreach
        // never steps on after the list has changed; returns null when none match.
        foreach (sNotice notice in list)
        {
            if (notice.cid == cid)
            {
                list.Remove(notice);
                return notice;
            }
        }
        return null;
    }

    public void AddNotice(List<sNotice> list, sNotice notice)
    {
        // A cid already in the list is skipped, so a notice is never added twice; each add
        // re-sorts the list by grade.
        foreach (sNotice sNotice in list)
        {
            if (sNotice.cid == notice.cid)
            {
                return;
            }
        }
        list.Add(notice);
        list.Sort(SortWithGrade);
    }

    private void ResetRecordingNotice(sNotice notice)
    {
        CurRecordingNotice = notice;
        // The timer handle is saved because ClearRecordingNotice must unregister it.
        CurRecordingTimerEventData = Singleton<RuntimeTimerEventCenter>.Instance.RegisterEvent(CurRecordingNotice.finishTime, ReqEndRecordNotice);
    }
    private void ClearRecordingNotice(sDoNoticeResp rsp)
    {
        // All four conditions must hold, so a late or mismatched deletion response leaves the
        // current recording untouched.
        if (rsp.isDel && CurRecordingNotice != null && rsp.notice != null && rsp.notice.id == CurRecordingNotice.id)
        {
            DeleteNotice(AcceptNotices, rsp.notice.cid);
            Singleton<RuntimeTimerEventCenter>.Instance.Unregister(CurRecordingTimerEventData);
            CurFinishNotice = CurRecordingNotice;
            CurRecordingNotice = null;
            CurRecordingTimerEventData = null;
            SetDirty();
        }
    }

    public void FinishRecordingFinally()
    {
        CurFinishNotice = null;
    }


    public void SetNotifiesAndSort(List<sNotice> tempAllNotices = null)
    {
        // A null or empty argument keeps both lists and only re-sorts them; otherwise both are
        // rebuilt from scratch.
        if (tempAllNotices != null && tempAllNotices.Count > 0)
        {
            AcceptNotices.Clear();
            OtherNotices.Clear();
            foreach (sNotice t in tempAllNotices)
            {
                if (t.accepted)
                {
                    AcceptNotices.Add(t);
                    // An earlier recording notice is kept, so only the first accepted notice with
                    // a nonzero finishTime starts a timer.
                    if (t.finishTime != 0 && CurRecordingNotice == null)
                    {
                        ResetRecordingNotice(t);
                    }
                }
                else
                {
                    OtherNotices.Add(t);
                }
            }
        }
        AcceptNotices.Sort(SortWithGrade);
        OtherNotices.Sort(SortWithGrade);
    }

    /// <summary>
    /// Orders notices by ascending grade from NoticeConfig; notices with equal grades compare as 0,
    /// and List.Sort may reorder them.
    /// </summary>
    private int SortWithGrade(sNotice s1, sNotice s2)
    {

        var n1 = Singleton<NoticeConfig>.Instance.GetNotice(s1.cid);
        var n2 = Singleton<NoticeConfig>.Instance.GetNotice(s2.cid);

        if (n1.grade > n2.grade)
        {
            return 1;
        }
        else if (n1.grade < n2.grade)
        {
            return -1;
        }
        else
        {
            return 0;
        }

    }

    public int GetAcceptMaxNum()
    {
        int num = int.Parse(Singleton<MiscConfig>.Instance.GetValue(MiscConfig.EMISCCONFIG.EMC_NOTIFY_PAY_UPDATE_MAXNUM));
        return num;
    }

    public int GetUpdatePay()
    {
        // -1 means no price: quotas not loaded yet, or no paid updates left.
        if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeCdData>().SQuotas == null)
        {
            ATrace.LogError("CD/次数为空");
            return -1;
        }
        int num = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeCdData>().SQuotas.PayNotice;
        if (num == 0)
        {
            return -1;
        }
        int unitGold = int.Parse(Singleton<MiscConfig>.Instance.GetValue(MiscConfig.EMISCCONFIG.EMC_NOTIFY_PAY_UPDATE));
        int maxNum = int.Parse(Singleton<MiscConfig>.Instance.GetValue(MiscConfig.EMISCCONFIG.EMC_NOTIFY_PAY_UPDATE_MAXNUM));
        // With a max of 5 and 10 gold per update, 5 remaining gives (5-5+1)*10 = 10, and 3
        // remaining gives 3*10 = 30, so each paid update costs more.
        int totalPay = (maxNum - num + 1) * unitGold;

        return totalPay;

    }

    public bool EnoughAcceptNum()
    {
        // With a configured max of 5, four accepted notices give true and five give false.
        return AcceptNum < GetAcceptMaxNum();
    }

}
