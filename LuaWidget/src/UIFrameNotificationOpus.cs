/*
 * The frame for works, which switches between a publishing panel with a countdown and a list of
 * works that can be started. RuntimeNotifyData decides which: a current publishing work means the
 * publishing panel. OnDoUpdate picks the panel and fills three market-heat labels, and Update
 * redraws the countdown and progress bar every frame. Starting the centered work calls StartOpus
 * with true, and its callback shows the publishing panel, which registers a timer at finishTime.
 * When that timer fires, StartOpus is called again with false for the same id, and a zero error
 * code returns the frame to the list.
 */
using UnityEngine;
using System.Collections;
using AllStarProto;
using System.Collections.Generic;

/// <summary>
/// 作品界面
/// </summary>
public class UIFrameNotificationOpus : UIFrameWithScrollView
{
    public UIItemCollection _OpusCollection;
    public UILabel _TimeLabel;
    public UISlider _OpusProgress;

    public GameObject PublishingPanel;
    public GameObject OpusListPanel;

    public UILabelKVHelper _MusicHot;
    public UILabelKVHelper _MovieHot;
    public UILabelKVHelper _VarHot;
    public UISpriteKVHelper _MusicHotBg;
    public UISpriteKVHelper _MovieHotBg;
    public UISpriteKVHelper _VarHotBg;

    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        base.Start();

        // Reads the current notify data at start, so the right panel shows before any update event
        // arrives.
        OnDoUpdate(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>());
    }

    protected override void OnDoUpdate(RuntimeDataBase sender)
    {
        if (sender is RuntimeNotifyData)
        {
            // A non-null current publishing work wins over the list. The list is filled only when
            // nothing is publishing.
            if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._CurrentPublishingOpus != null )
                ToOpusPublishing();
            else
            {
                ToOpusList();
                StartFill(null);
            }
            if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._HotRsp != null)
            {
                {
                    int id = 0;
                    // GetMarketInvestigateLv turns the raw heat value into a description and
                    // writes a level id through the ref argument. That id is the key for both the
                    // label and the background sprite. The two blocks below repeat this for movies
                    // and variety.
                    string desc = Singleton<ClientMiscConfig>.Instance.GetMarketInvestigateLv(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._HotRsp.sing, ref id);
                    _MusicHot.Refresh(id.ToString(), desc);
                    _MusicHotBg.Refresh(id.ToString());
                }
                {
                    int id = 0;
                    string desc = Singleton<ClientMiscConfig>.Instance.GetMarketInvestigateLv(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._HotRsp.movies, ref id);
                    _MovieHot.Refresh(id.ToString(), desc);
                    _MovieHotBg.Refresh(id.ToString());
                }
                {
                    int id = 0;
                    string desc = Singleton<ClientMiscConfig>.Instance.GetMarketInvestigateLv(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._HotRsp.variety, ref id);
                    _VarHot.Refresh(id.ToString(), desc);
                    _VarHotBg.Refresh(id.ToString());
                }
            }
        }
    }

    void Update()
    {
        if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._CurrentPublishingOpus != null)
        {
            // Remaining-time text is rebuilt from the work's finishTime on every frame while a
            // work is publishing.
            string timestr = MiscUtility.GetResidualTime(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._CurrentPublishingOpus.finishTime);
            _TimeLabel.text = timestr;

            sOpus opus = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._CurrentPublishingOpus;
            sCOpus copus = Singleton<NoticeConfig>.Instance.GetCOpus(opus.cid);
            int time = copus.cd;
            // The config cd for the work's cid is taken as the full duration, and the slider shows
            // the share of that duration still left before finishTime.
            float percent = MiscUtility.GetLeftTimePercentage(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._CurrentPublishingOpus.finishTime, time);
            _OpusProgress.value = percent;
        }
    }

    void ToOpusList()
    {
        PublishingPanel.SetActive(false);
        OpusListPanel.SetActive(true);
    }

    void ToOpusPublishing()
    {
        PublishingPanel.SetActive(true);
        OpusListPanel.SetActive(false);
        long time=MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._CurrentPublishingOpus.finishTime;
        // Every switch to the publishing panel registers a timer for finishTime that calls
        // OnPublishClientFinish.
        Singleton<RuntimeTimerEventCenter>.Instance.RegisterEvent(time, OnPublishClientFinish);
    }
    /// <summary>
    /// 退出按钮回调,返回主界面
    /// </summary>
    public void OnExit()
    {
        _ParentCollection.Show("Choose", null);
    }

    /// <summary>
    /// 填充列表
    /// </summary>
    /// <param name="data">列表参数.无</param>
    /// <returns>IEnumerator</returns>
    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);
        // Old items are cleared after the base fill step. Then one item is added per work in
        // _OpusList, and the grid is repositioned.
        _Collection.ClearItems();

        foreach (sOpus item in MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._OpusList)
        {
            UIOpusItem notificationitem = CreateItem(item);
        }

        _Grid.Reposition();
    }

    /// <summary>
    /// 创建列表item
    /// </summary>
    /// <param name="data">数据参数</param>
    public UIOpusItem CreateItem(sOpus data)
    {
        UIOpusItem notifyitem = _Collection.CreateItem<UIOpusItem>();

        notifyitem.Fill(data, null);

        return null;
    }

    /// <summary>
    /// 列表item回调
    /// </summary>
    /// <param name="item"></param>
    public void OnOpusClick(UIItemBase item)
    {
        // The work started is the one centered in the scroll collection, not the item passed in as
        // the argument.
        GameObject go = _Collection.GetCenterObject();
        if (go != null)
        {
            UIOpusItem notifyItem = go.GetComponent<UIOpusItem>();
            if (notifyItem)
            {
                sOpus opus = notifyItem.GetData() as sOpus;
                sCOpus copus = Singleton<NoticeConfig>.Instance.GetCOpus(opus.cid);
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().StartOpus(opus.id, true,OnOpusStarted);
            }
        }

    }




    void OnOpusStarted(object obj,int error)
    {
        
      
            ToOpusPublishing();
    }

    void OnPublishClientFinish()
    {
        long  id=MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>()._CurrentPublishingOpus.id;
        // Once the client-side timer ends, StartOpus is called a second time with false for the
        // same id, and the response decides whether to go back to the list.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().StartOpus(id,false,OnPublishFinish);
    }

    void OnPublishFinish(object obj,int error)
    {
        // Only a zero error code returns to the list. Any other code leaves the publishing panel
        // shown.
        if(error==0)
            ToOpusList();
    }
    public void OnInvestigateMarket()
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().StartInvestigateMarket(true);
    }
}
