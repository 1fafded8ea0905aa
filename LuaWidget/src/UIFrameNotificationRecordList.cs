/*
 * A frame listing accepted notices that can be recorded. The record button acts on the selected
 * item in one of three ways. If that same notice is already recording, it reopens the Recording
 * frame. If a different notice is recording, it shows a tip. If nothing is recording, it consumes
 * the notice's stuff cost and starts recording, first playing a talk section when the config has
 * one.
 */
using UnityEngine;
using System.Collections;

/// <summary>
///  录制列表界面
/// </summary>
public class UIFrameNotificationRecordList : UIFrameWithScrollView
{
    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        base.Start();

    }  

    void Update()
    {

    }

    /// <summary>
    /// 填充列表
    /// </summary>
    /// <param name="data">填充参数:无</param>
    /// <returns>IEnumerator</returns>
    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);
        _Collection.ClearItems();
        // Fill ignores its argument and reads AcceptNotices from RuntimeNotifyData.
        foreach (AllStarProto.sNotice item in MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().AcceptNotices)
        {
            CreateItem(item);
        }

        _Grid.Reposition();
    }

    /// <summary>
    /// 创建item
    /// </summary>
    /// <param name="data">数据参数</param>
    public UIRecordItem CreateItem(AllStarProto.sNotice data)
    {
        UIRecordItem item = _Collection.CreateItem<UIRecordItem>();
        item.Fill(data, null);
        return null;
    }

    private void OnRecordItemClick(UIItemBase item)
    {

    }

    /// <summary>
    /// 开始录制按钮
    /// </summary>
    public void OnRecordBtnClick()
    {
        // Acts on the collection's selected data, so with no selection the button does nothing.
        AllStarProto.sNotice data = _Collection.GetSeletData() as AllStarProto.sNotice;


        if (data == null)
            return;


        if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().IsRecording())
        {
            int cid = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().CurRecordingNotice.cid;
            AllStarProto.sCNotice con = Singleton<NoticeConfig>.Instance.GetNotice(cid);

            // A cid matching the notice already recording reopens the Recording frame instead of
            // starting again.
            if (data.cid == cid)
            {
                _ParentCollection.Show("Recording", null);
                return; 
            }

            string str = con.name+"正在录制中,无法录制其它通告";
            MonoSingleton<UIFrameTip>.Instance.SetSingleBtn(str, OnReturnThis);
            Close();
            
        }
                
        else
        {
            AllStarProto.sCNotice cnotice = Singleton<NoticeConfig>.Instance.GetNotice(data.cid);

            if (cnotice == null)
                return;

            // The stuff cost is consumed before the start request is sent. A non-zero result shows
            // its error text and stops.
            RuntimePlayerData.ENUM_CONSUME_ERROR err =MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().Consume(cnotice.stuff);

            if (err!=0)
            {
                MonoSingleton<UIFrameTip>.Instance.SetSingleBtn(RuntimePlayerData.GetEnumErrorStr(err), OnReturnThis);
                Close();
                return;
            }

            // A positive recordsid plays that talk section first, with ReqStartRecord as the
            // finish callback and the notice as its param. Without a NotificationLogic, no request
            // is sent.
            if (cnotice.recordsid > 0)
            {
                NotificationLogic notilogic = GameStateController.Instance.GetLogicInstance<NotificationLogic>();
                if (notilogic != null)
                {
                    notilogic.ShowTalkSection(cnotice.recordsid, ReqStartRecord, data);
                }
            }
            else
            {
                ReqStartRecord(data);
            }
        }

    }

    /// <summary>
    /// Runs either as the talk-finish callback or directly. The param must be an sNotice, or no
    /// request is sent.
    /// </summary>
    void ReqStartRecord(object param)
    {
        AllStarProto.sNotice data = param as AllStarProto.sNotice;
        if (data != null)
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().ReqStartRecordNotice(data.cid, OnRespStartRecord);
        }
    }

    void OnRespStartRecord(object obj, int errorcode)
    {
        _ParentCollection.Show("Recording", null);   
    }


    /// <summary>
    /// 退出按钮,返回告示选择界面
    /// </summary>
    public void OnReturn()
    {
        _ParentCollection.Show("Choose", null);
    }


    /// <summary>
    /// 返回自身
    /// </summary>
    public void OnReturnThis()
    {
        _ParentCollection.Show("RecordList", null);
    }




    public void OnDoUpdate()
    {
        
    }
}
