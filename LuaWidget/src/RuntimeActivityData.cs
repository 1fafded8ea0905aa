/*
 * Keeps a client-side list of feasts in step with server replies. The constructor subscribes to
 * pushed feast changes, and DoAllRequestFromServer asks once for the full list, which replaces the
 * stored one. Replies to do, award and pushed changes each carry one feast that CheckFeast merges
 * by id. Most replies then call SetDirty so observers refresh.
 */
using UnityEngine;
using AllStarCommonDefine;
using AllStarProto;
using System.Collections.Generic;
using PMDefine;
public class RuntimeActivityData:RuntimeDataBase
{
    public List<sFeast> _FeastList;
    public sFeast _CurrentFeast;

    public RuntimeActivityData()
    {
        SetActivityCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<SetActivityCmd>();
        // Registering here means pushed changes are merged from construction onward, whether or
        // not the full list has been requested.
        cmd.RegisterListen(OnSetActivity);
    }
    public override void DoAllRequestFromServer()
    {
        // Skips the request when the inherited flag already reports an earlier one.
        if (bHaveRequestFromServer)
        {
            return;
        }
        base.DoAllRequestFromServer();

        GetActivityFromServer();//活动


    }
    public override void Update()
    {
        base.Update();
    }
    public void GetActivityFromServer()//请求活动列表
    {
        GetActivityCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetActivityCmd>();
        cmd.Send(OnGetActivity);
    }
    public void OnGetActivity(object obj,int errorcode)
    {
        
        AllStarProto.sGetFeastsResp req = obj as AllStarProto.sGetFeastsResp;
        // Replaces the whole list, so any feasts merged earlier by CheckFeast are dropped.
        _FeastList = req.feasts;
        SetDirty();
    }
    //活动变化回复
    public void OnSetActivity(object obj, int error)
    {
        AllStarProto.sSetFeastResp req = obj as AllStarProto.sSetFeastResp;
        sFeast currentfeast = req.feast;
        CheckFeast(currentfeast);          
    }
    //请求活动实现
    public void DoActivityReq(int kind, int done)
    {
        DoActivityCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<DoActivityCmd>();
        cmd.Send(kind, done, OnDoActivityRsp);
    }
    //活动实现回复
    public void OnDoActivityRsp(object obj, int error)
    {
        if(error==(int)ErrorCode.SUCCESS)
        {        
            sDoFeastResp resp = obj as sDoFeastResp;
            sFeast currentfeast =  resp.feast;           
            CheckFeast(currentfeast);
            // For kind 1, the reward is requested straight away with done 0, and its reply merges
            // the feast again through OnDoActivityAwardRsp.
            if (currentfeast.kind == 1)//为了签到奖励直接领取
            {
                DoActivityAwardReq(1, 0);
            }
            SetDirty();   
        }
    }
    //请求活动奖励
    public void DoActivityAwardReq(int kind, int done)
    {
        GetActivityRewardCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetActivityRewardCmd>();
        cmd.Send(kind, done, OnDoActivityAwardRsp);
    }
    //活动奖励回复
    public void OnDoActivityAwardRsp(object obj, int error)
    {
        if (error != (int)ErrorCode.SUCCESS)
        {
            return;
        }
        sAwardFeastResp resp = obj as sAwardFeastResp;
        sFeast currentfeast = resp.feast;
        CheckFeast(currentfeast);
        SetDirty();
       
    }
    /// <summary>
    /// Upsert by id. With stored ids [3,7], a feast with id 7 replaces index 1 in place, and id 9
    /// gives [3,7,9]. The list is created first if no full list has arrived yet.
    /// </summary>
    public void CheckFeast(sFeast feast)
    {
        if (_FeastList == null)
        {
            _FeastList = new List<sFeast>();
        }
        for (int i = 0; i < _FeastList.Count; i++)
        {
            sFeast feasttemp = _FeastList[i];
            if (feasttemp.id == feast.id)
            {
                _FeastList[i] = feast;
                return;
            }
        }
        _FeastList.Add(feast);
    }
    /// <summary>
    /// Returns the first feast of that kind in list order, or null when none matches or no list
    /// exists.
    /// </summary>
    public sFeast GetFeastKind(int kind)
    {
        if (_FeastList!=null)
        {
            foreach (var item in _FeastList)
            {

                if (item.kind == kind)
                {
                    return item;
                }
            }         
        }
        return null;

    }
}
