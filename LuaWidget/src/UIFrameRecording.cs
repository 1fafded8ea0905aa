/*
 * The frame for a notice being recorded. On enable it shows the notice name and remaining time,
 * and Update refreshes the time roughly once every timeInterval seconds. When an update from
 * RuntimeNotifyData carries a finished notice, RecordFinish plays the config's finish talk section
 * if there is one, then shows RecordFinish with the notice.
 */
using UnityEngine;
using System.Collections;
using AllStarProto;

/// <summary>
/// 录制中界面
/// </summary>
public class UIFrameRecording : UIFrameBase
{

    public UISlider _TimeProgress;
    public UILabel TimerLabel;


    public UILabel NoticeNameLabel;

    /// <summary>
    /// The Time.time of the last label refresh. OnEnable resets it, so the first refresh from
    /// Update comes about one interval later.
    /// </summary>
    private float startTime = 0;
    private float timeInterval = 1;

    /// <summary>
    /// 初始化
    /// </summary>
    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);

        sNotice notice = data as sNotice;
    }

    protected override void OnDoUpdate(RuntimeDataBase basedata)
    {
        if (basedata is RuntimeNotifyData && MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().CurFinishNotice != null)
        {
            RecordFinish(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().CurFinishNotice);
        }
       
    }

   
    void Update()
    {
        // With timeInterval at 1, the timer label changes at most about once per second.
        if (Time.time - startTime > timeInterval)
        {
            startTime = Time.time;
            if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().CurRecordingNotice != null)
            {
                string timestr = MiscUtility.GetResidualTime(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().CurRecordingNotice.finishTime);
                TimerLabel.text = timestr;      
            }      
        }
    }

    private void OnEnable()
    {
        base.OnEnable();

        startTime = Time.time;

        // With no notice recording, the labels keep their previous text.
        if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().CurRecordingNotice==null)
            return;


        TimerLabel.text = MiscUtility.GetResidualTime(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().CurRecordingNotice.finishTime);

        int cid = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().CurRecordingNotice.cid;
        AllStarProto.sCNotice cnotice = Singleton<NoticeConfig>.Instance.GetNotice(cid);

        NoticeNameLabel.text = cnotice.name;
    }




    public void RecordFinish(sNotice n)
    {

        AllStarProto.sCNotice notice = Singleton<NoticeConfig>.Instance.GetNotice(n.cid);

        // A positive finishsid plays that talk first, with OnTalkOver as the callback. Without a
        // NotificationLogic, the frame stays where it is.
        if (notice.finishsid > 0)
        {
            NotificationLogic notilogic = GameStateController.Instance.GetLogicInstance<NotificationLogic>();
            if (notilogic != null)
            {
                notilogic.ShowTalkSection(notice.finishsid, OnTalkOver, n);
            }
        }
        else
        {
            OnTalkOver(n);
        }
    }

    void OnTalkOver(object param)
    {
        sNotice n = param as sNotice;
        
        // Only an sNotice param moves on to RecordFinish, which receives it as its fill data.
        if (n != null)
        {
            _ParentCollection.Show("RecordFinish", n);  
        }
    }
   

    public void OnReturn()
    {
        _ParentCollection.Show("RecordList", null);

    }

    public void OnAccelerationRecord()
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().ReqFastRecordNotice();
    }
}
