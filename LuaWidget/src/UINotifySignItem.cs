/*
 * Notice-signing frame that fills its labels and icons from an sNotice and its config entry, and
 * runs the sign flow. Signing checks the accept limit, consumes the notice's stuff and checks the
 * notice's requirement condition, in that order. The first failure shows a one-button tip that
 * returns to "ReceiveList", then closes this frame. When all pass, a talk section may play first.
 * Then an accept request is sent, and success marks the notice accepted, shows a tip, and on its
 * button registers the acceptance and refills the receive list.
 */
using System.Collections.Generic;
using AllStarProto;
using UnityEngine;

/// <summary>
/// 通告签约条
/// </summary>
public class UINotifySignItem : UIFrameBase
{
    #region 基础信息
    public UILabel mNameLabel;
    public UILabel mTypeLabel;
    /// <summary>
    /// 通告类型对于的Icon,Kv必须是0,1,2....这样的键
    /// </summary>
    public UISpriteKVHelper mTypeIcon;
    public UILabel mDescriptionLabel;

    #endregion

    #region 大图Icon
    public UISprite Icon;
    #endregion

    #region 技能需求，属性推荐，奖励，以及可能的消耗
    public UILabel SkillLabel;
    public UILabel AbilityLabel;
    public UISprite mConsumeSprite;
    /// <summary>
    /// 奖励,暂时是解析成一个Label
    /// </summary>
    public UILabel AwawrdLabel;

    public UILabel mConsumeValue;
    #endregion

    #region 按钮
    public UIButton SignBtn;
    public UIButton RefuseBtn;
    public UIButton CloseBtn;
    #endregion

    /// <summary>
    /// 当前的NoticeItem是一个AllStarProto.sNotice
    /// </summary>
    private sNotice _CurrentNotice;

    #region UI顾问回调
    /// <summary>
    /// Waits for base.Fill before reading data. data must be an sNotice, because its fields are
    /// used without a null check.
    /// </summary>
    protected override System.Collections.IEnumerator Fill(object data)
    {
        yield return base.Fill(data);
        _CurrentNotice = data as sNotice;
        // An accepted notice shows only Close; an open one shows Sign and Refuse.
        SetShowBtn(_CurrentNotice.accepted);

        sCNotice cfgNotice = Singleton<NoticeConfig>.Instance.GetNotice(_CurrentNotice.cid);
        //初始化基本数据
        SetLabel(mNameLabel, cfgNotice.name);
        SetLabel(mTypeLabel, Singleton<ASLocalization>.Instance.Kind2SkillTypeName(cfgNotice.kind));
        SetLabel(mDescriptionLabel, cfgNotice.desc);

        // Config kinds start at 1 and the icon keys at 0, so kind 1 selects key "0".
        int type = cfgNotice.kind - 1;
        mTypeIcon.Refresh(type.ToString());

        //技能需求
        SetLabel(SkillLabel, cfgNotice.needskill);
        //属性推荐
        Dictionary<string, long> dictry = RuntimePlayerData.ParseTryDescription(cfgNotice.recommend);
        string strtry = RuntimePlayerData.ParseDic2String(dictry);
        SetLabel(AbilityLabel, strtry);
        //奖励
        Dictionary<string, long> dicaward = RuntimePlayerData.ParseStuffDescription(cfgNotice.award);
        string straward = RuntimePlayerData.ParseDic2String(dicaward);
        SetLabel(AwawrdLabel, straward);
        //消耗精力
        SetSprite(mConsumeSprite, cfgNotice.name);
        SetLabel(mConsumeValue,
            Singleton<NoticeConfig>.Instance.GetCostPrice(cfgNotice.id).ToString());

    }
    #endregion

    #region edit回调
    /// <summary>
    /// 接取或者签约通告
    /// </summary>
    public void OnSign()
    {
        // Does nothing when no notice has been filled.
        if (_CurrentNotice != null)
        {
            sCNotice cfgNotice = Singleton<NoticeConfig>.Instance.GetNotice(_CurrentNotice.cid);
            if (!MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().EnoughAcceptNum())
            {
                MonoSingleton<UIFrameTip>.Instance.SetSingleBtn("已经达到接取数量上限了",new EventDelegate.Callback(OnRefuseAndClose));
                this.Close();
                return;
            }
            RuntimePlayerData.ENUM_CONSUME_ERROR err = RuntimePlayerData.ENUM_CONSUME_ERROR.None;
            // Stuff is consumed here, before the requirement condition below is checked.
            err = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().Consume(cfgNotice.stuff);
            if (err != RuntimePlayerData.ENUM_CONSUME_ERROR.None)
            {
                MonoSingleton<UIFrameTip>.Instance.SetSingleBtn(RuntimePlayerData.GetEnumErrorStr(err),new EventDelegate.Callback(OnRefuseAndClose));
                this.Close();
                return;
            }
            err = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().Condition(cfgNotice.@try);
            if (err != RuntimePlayerData.ENUM_CONSUME_ERROR.None)
            {
                MonoSingleton<UIFrameTip>.Instance.SetSingleBtn(RuntimePlayerData.GetEnumErrorStr(err),new EventDelegate.Callback(OnRefuseAndClose));
                this.Close();
                return;
            }

            // A positive receivesid plays that talk section first and hands it ReqSign with the
            // current notice as its argument; with no NotificationLogic nothing is sent.
            if (cfgNotice.receivesid > 0)
            {
                NotificationLogic nLogic = GameStateController.Instance.GetLogicInstance<NotificationLogic>();
                if (nLogic != null)
                {
                    nLogic.ShowTalkSection(cfgNotice.receivesid, ReqSign, _CurrentNotice);
                }

            }
            else
            {
                ReqSign(_CurrentNotice);
            }

        }

    }

    /// <summary>
    /// Sends the accept request for the notice's cid only when param is an sNotice.
    /// </summary>
    private void ReqSign(object param)
    {
        sNotice info = param as sNotice;
        if (info != null)
        {
            
            DoAcceptNotifyCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<DoAcceptNotifyCmd>();
            cmd.Send(info.cid, RespSign);
        }
        
    }
    //发送接取通告
    void RespSign(object obj, int errorCode)
    {
        if (errorCode == 0)
        {
            _CurrentNotice.accepted = true;
            //接取成功
            MonoSingleton<UIFrameTip>.Instance.SetSingleBtn("恭喜你~签约成功!",new EventDelegate.Callback(OnSignSuccessRegist));
            this.Close();
            
        }
        else
        {
            ATrace.LogError("签约失败,通告ID:" + _CurrentNotice.cid + " ,错误码:" + errorCode);
        }
       
    }

    /// <summary>
    /// Runs from the success tip's button. It records the cid in the runtime notify data, then
    /// shows "ReceiveList" and refills it and its accept count from the same data.
    /// </summary>
    private void OnSignSuccessRegist()
    {
        //告诉runtimenotifydata,接取通告成功
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().AddAcceptFromOhter(_CurrentNotice.cid);

        _ParentCollection.Show("ReceiveList",null);
        UIFrameNotificationReceiveList e = _ParentCollection.Get<UIFrameNotificationReceiveList>("ReceiveList");
        e.StartFill(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>());
        e.OnDoUpdateAcceptLabel(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeNotifyData>().AcceptNum);
    }
    /// <summary>
    /// 拒绝签约
    /// </summary>
    public void OnRefuseAndClose()
    {
        _ParentCollection.Show("ReceiveList", null);
    }
    #endregion

    /// <summary>
    /// Sign and Refuse are shown only for unaccepted notices; Close is shown only for accepted
    /// ones.
    /// </summary>
    private void SetShowBtn(bool accept)
    {
        SignBtn.gameObject.SetActive(!accept);
        RefuseBtn.gameObject.SetActive(!accept);

        CloseBtn.gameObject.SetActive(accept);
    }

}
