/*
 * Requests a trip from the server by id and count and keeps the latest sTripResp in _CurrentAward,
 * marking the data dirty so that observers can refresh.
 */
using UnityEngine;
using System.Collections.Generic;

public class RuntimeTripData : RuntimeDataBase
{
    public RuntimeTimerEventCenter.TiemrEventData _TrainingTimerData;

    public AllStarProto.sTripResp _CurrentAward;

    public TrainConfig.ENUM_TRAINTYPE _TrainType = TrainConfig.ENUM_TRAINTYPE.ETT_Movie;

    public int _TrainLevel = 1;

    private Dictionary<TrainConfig.ENUM_TRAINTYPE, AllStarProto.sSkill> _CurrentSkillDic = new Dictionary<TrainConfig.ENUM_TRAINTYPE, AllStarProto.sSkill>();

    public RuntimeTripData()
    {
    }

    public override void DoAllRequestFromServer()
    {
        // Skips the base request when bHaveRequestFromServer is already set.
        if (bHaveRequestFromServer) { return; }

        base.DoAllRequestFromServer();
    }

    public override void Update()
    {
        base.Update();
    }

    public void GetTripFromServer(int id, int num)
    {
        TripCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<TripCmd>();
        cmd.Send(id, num, OnGetTrip);
    }

    public void OnGetTrip(object obj, int errorcode)
    {
        // The as cast yields null for a reply of another type, and that null replaces the previous
        // award.
        _CurrentAward = obj as AllStarProto.sTripResp;

        SetDirty();
    }
}
