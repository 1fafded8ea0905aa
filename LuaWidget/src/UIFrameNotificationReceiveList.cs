/*
 * A frame listing received notices. Offline, Start builds a list from the notice config, numbering
 * ids from 1, and fills it directly. Online, it refreshes from RuntimeNotifyData: accepted notices
 * are filled first, then the others, and the accept, pay, remain and free-refresh labels are set.
 * A free refresh is sent with command code 0 when the free-cooldown timer fires. A paid refresh is
 * sent with code 1 after the daily limit and the role's balance are checked. Each success stores
 * the sorted notices and refills the list, and a paid success sets a flag that OnFillFinish turns
 * into a success tip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllStarProto;
/// <summary>
/// 接收通告界面
/// </summary>
public class UIFrameNotificationReceiveList : UIFrameWithScrollView
{
    public UILabel AcceptLabel;
    public UILabel PayLabel;
    public UILabel RemainLabel;
    public UILabel FreeUpdateLabel;

    /// <summary>
    /// Set by a successful paid-refresh response and cleared in OnFillFinish, so the success tip
    /// appears once, after the new list has been drawn.
    /// </summary>
    private bool isPayUpdate=false;

    /// <summary>
    /// 初始化
    /// </summary>
    public override void Start()
    {
        base.Start();   

        if (!GameStateController.Instance.IsNetWorkMode)
        {
            List<sNotice> list = new List<sNotice>();

            // Offline ids are numbered in order. For three config notices the ids are 1, 2 and 3,
            // and each cid is that notice's config id.
            int index = 1;
            foreach (sCNotice item in Singleton<NoticeConfig>.Instance.GetNoticeList())
            {
                sNotice notice = new sNotice();
                notice.cid = item.id;
                notice.id = index;
                index++;
                list.Add(notice);
            }
            // StartFill receives a List here; Fill shows it directly as the offline notice list.
            StartFill(list);
        }
        else
            OnDoUpdate(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>());
    }

    /// <summary>
    /// 填充列表
    /// </summary>
    /// <param name="data">列表参数.无</param>
    /// <returns>IEnumerator</returns>
    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);
        // Fill accepts either a List of notices (offline) or RuntimeNotifyData (online). Any other
        // value, null included, leaves the existing items in place.
        List<sNotice> offlineList = data as List<sNotice>;
        if (offlineList != null)
        {
            _Collection.ClearItems();
            foreach (sNotice item in offlineList)
            {
                CreateItem(item);
            }
            _Grid.Reposition();
            yield break;
        }
        RuntimeNotifyData notifyData = data as RuntimeNotifyData;
        if (notifyData == null)
            yield break;

        // The list is left as it is when both notice lists are null.
        if (notifyData.AcceptNotices == null && notifyData.OtherNotices == null)
            yield break;
        
        _Collection.ClearItems();
        // Accepted notices are added before the others, so they appear first in the grid.
        foreach (sNotice item in notifyData.AcceptNotices)
        {
            UINotificationItem notificationitem = CreateItem(item);
        }
        foreach (sNotice item in notifyData.OtherNotices)
        {
            UINotificationItem notificationitem = CreateItem(item);
        }
        _Grid.Reposition();
    }

    /// <summary>
    /// 创建列表item
    /// </summary>
    /// <param name="data">数据参数</param>
    public UINotificationItem CreateItem(sNotice data)
    {
        UINotificationItem notifyitem = _Collection.CreateItem<UINotificationItem>();

        // Each item gets OnNotificationItemClick, which shows the SignItem frame with that item's
        // notice.
        notifyitem.Fill(data, OnNotificationItemClick);

        return null;        
    }

    /// <summary>
    /// 列表item回调
    /// </summary>
    /// <param name="item"></param>
    public void OnNotificationItemClick(UIItemBase item)
    {
        sNotice newdata = item.GetData() as sNotice;
        _ParentCollection.Show("SignItem", newdata);
    }

    /// <summary>
    /// 退出按钮回调,返回功能选择界面
    /// </summary>
    public void OnReturn()
    {
        _ParentCollection.Show("Choose", null);
    }

    /// <summary>
    /// 免费刷新按钮请求
    /// </summary>
    void ReqFreeUpdateNotifyList()
    {

        UpdateNotifyListCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<UpdateNotifyListCmd>();
        // Code 0 requests the free refresh, and RespFreeUpdateNotifyList handles the answer.
        cmd.Send(0, RespFreeUpdateNotifyList);
    }

    /// <summary>
    /// 免费刷新按钮响应
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="errorCode"></param>
    void RespFreeUpdateNotifyList(object obj, int errorCode)
    {
        if (errorCode == 0)
        {
            sGetSearchResp newdata=obj as sGetSearchResp;
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().SetNotifiesAndSort(newdata.notice);
            StartFill(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>());
			// Re-arms the free-refresh timer and label from the new cooldown value.
			OnDoFreeUpdateLabel();
        }
        else 
        { 
            ATrace.LogError("付费刷新通告列表失败，错误码:" + errorCode);
        }
       
    }



    void ShowStore()
    {
        Debug.Log("购买元宝");
        Show();
    }
    /// <summary>
    /// 付费刷新按钮请求
    /// </summary>
    public void ReqPayUpdateNotifyList()
    {

        // GetUpdatePay gives the cost of the next paid refresh. A value of -1 means the daily
        // limit has been reached.
        int pay = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().GetUpdatePay();

        if (pay == -1)
        {
            // The tip's button calls Show to bring this frame back, and Close hides the frame
            // while the tip is up.
            MonoSingleton<UIFrameTip>.Instance.SetSingleBtn("付费刷新通告次数已达每日上限", Show);
            Close();
            return;
        }
        

        int selfpay = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole().pay;

        // Compares the current role's pay field with the cost. With a cost of 20 and a balance of
        // 15, the request stops here and the tip offers the store.
        if (selfpay < pay)
        {

            MonoSingleton<UIFrameTip>.Instance.SetBothBtn("你的元宝数不足", Show, ShowStore,"购买元宝");
            Close();
            return;
        }

        UpdateNotifyListCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<UpdateNotifyListCmd>();
        // Code 1 requests the paid refresh.
        cmd.Send(1, RespPayUpdateNotifyList);
    }

    /// <summary>
    /// 付费刷新按钮响应
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="errorCode"></param>
    void RespPayUpdateNotifyList(object obj, int errorCode)
    {
        if (errorCode == 0)
        {
            sGetSearchResp newdata = obj as sGetSearchResp;
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().SetNotifiesAndSort(newdata.notice);

            StartFill(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>());

            // The cost is read again after the response, so the label shows the price of the next
            // refresh.
            OnDoUpdatePayLabel(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().GetUpdatePay());

            OnDoUpdateRemainLabel();

            isPayUpdate = true;
        }
        else
        {
            ATrace.LogError("付费刷新通告列表失败，错误码:" + errorCode);
        }

    }




    protected override void OnFillFinish()
    {

        // The tip is shown only for a fill that follows a paid refresh, and only after the new
        // items are in place.
        if(isPayUpdate)
        {
            isPayUpdate = false;
            MonoSingleton<UIFrameTip>.Instance.SetSingleBtn("恭喜你，刷新成功", Show);
            Close();
        }
        base.OnFillFinish();
    }


    public void OnDoUpdateAcceptLabel(int num)
    {
        int max = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().GetAcceptMaxNum();
        // num is kept within 0..max. With max 5, a value of 7 shows as 5/5 and -1 shows as 0/5.
        num = Mathf.Clamp(num, 0, max);
        AcceptLabel.text = num + "/" + max;
    }

    public void OnDoUpdatePayLabel(int pay)
    {
        PayLabel.text = "刷新(       " + pay + ")";
    }

    public void OnDoUpdateRemainLabel()
    {
        // The count of remaining paid refreshes comes from RuntimeCdData quotas, not from
        // RuntimeNotifyData.
        RemainLabel.text = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeCdData>().SQuotas.PayNotice.ToString();
    }

    public void OnDoFreeUpdateLabel()
    {
        long time = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeCdData>().SCDs.FreeNotice;
        // Registers ReqFreeUpdateNotifyList to run at the free-refresh cooldown time, so the free
        // refresh is sent without a button press. The label shows that target time.
        Singleton<RuntimeTimerEventCenter>.Instance.RegisterEvent(time, ReqFreeUpdateNotifyList);
        string str=MiscUtility.GetTargetTime(time);
        FreeUpdateLabel.text = str;
    }

    /// <summary>
    /// The entry point for an online refresh: it fills the list and sets all four labels from the
    /// same data.
    /// </summary>
    public void OnDoUpdate(RuntimeNotifyData data)
    {
        StartFill(data);
        OnDoUpdateAcceptLabel(data.AcceptNum);
        OnDoUpdatePayLabel(data.GetUpdatePay());
        OnDoUpdateRemainLabel();
        OnDoFreeUpdateLabel();
    }
}
