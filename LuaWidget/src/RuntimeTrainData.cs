/*
 * Client-side state for skill training. It caches the latest sSkill for each training type, sends
 * start, finish and check commands to the server, and updates the cache from each reply. Every
 * reply goes through SetNewSkill, which files the skill under the type given by its config kind
 * and marks the data dirty. _TrainType and _TrainLevel choose the config skill and the cost tier
 * (1–3) that commands use. Training timers are handled by the RuntimeTimerEventCenter singleton.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class RuntimeTrainData : RuntimeDataBase
{
	public RuntimeTimerEventCenter.TiemrEventData _TrainingTimerData;
	
	public TrainConfig.ENUM_TRAINTYPE _TrainType = TrainConfig.ENUM_TRAINTYPE.ETT_Movie;

	public int _TrainLevel = 1;

	private Dictionary<TrainConfig.ENUM_TRAINTYPE, AllStarProto.sSkill> _CurrentSkillDic = new Dictionary<TrainConfig.ENUM_TRAINTYPE, AllStarProto.sSkill>();

	public RuntimeTrainData()
	{
		// Registers OnSetSkill with the shared SetSkillCmd so that set-skill replies from the
		// server also update the cache.
		SetSkillCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<SetSkillCmd>();
		cmd.RegisterListen(OnSetSkill);
	}

	public override void DoAllRequestFromServer()
	{
        // Skips the skill fetch when bHaveRequestFromServer is already set.
        if (bHaveRequestFromServer) { return; }

        base.DoAllRequestFromServer();

		GetSkillFromServer();
	}

    public override void Update()
    {
        base.Update();
    }

	public void StartTrainTimer(RuntimeTimerEventCenter.TimerEventDelegate cb)
	{
		// Nothing is registered when no skill is training. upTime is compared with
		// MiscUtility.GetTimeLong in the timer center, so both must use the same time unit.
		AllStarProto.sSkill skill = GetCurrentTrainingSkill();

		if(skill != null)
		{
			_TrainingTimerData = Singleton<RuntimeTimerEventCenter>.Instance.RegisterEvent(skill.upTime, cb);
		}
	}

	public void StopTrainTimer(RuntimeTimerEventCenter.TimerEventDelegate cb)
	{
		// Unregisters by delegate, so only the first timer with that callback is removed;
		// _TrainingTimerData is left as it was.
		Singleton<RuntimeTimerEventCenter>.Instance.Unregister(cb);
	}

	public void DoFinishTrain()
	{
		DoSkillCmd skillcmd = Singleton<NetworkUtility>.Instance.GetCmd<DoSkillCmd>();
		AllStarProto.sCSkill cskill = GetCurrentCSkill(_TrainType);
		// Sends begin=false for the current type's config skill; OnTrainOver updates the cache,
		// and no user callback is involved.
		skillcmd.Send(false, cskill.id, _TrainLevel, false, OnTrainOver);
	}

	public void OnTrainOver(object obj, int errorcode)
	{
		AllStarProto.sSkillUpResp resp = obj as AllStarProto.sSkillUpResp;

		AllStarProto.sSkill newskill = resp.skill;

		SetNewSkill(newskill);
	}

	public AllStarProto.sSkill GetCurrentSkill(TrainConfig.ENUM_TRAINTYPE type)
	{
		AllStarProto.sSkill skill = null;

		// A cached skill is returned as is. Otherwise a new sSkill pointing at the level-1 config
		// skill is returned without being cached.
		if(_CurrentSkillDic.ContainsKey(type) == true)
		{
			skill = _CurrentSkillDic[type];

			return skill;
		}

		{
			skill = new AllStarProto.sSkill();
			skill.cid = Singleton<TrainConfig>.Instance.GetCSkill(type, 1).id;
		}

		return skill;
	}

	public AllStarProto.sCSkill GetCurrentCSkill(TrainConfig.ENUM_TRAINTYPE type)
	{
		AllStarProto.sSkill skill = GetCurrentSkill(type);

		AllStarProto.sCSkill cskill = null;

		if (skill == null)
		{
			cskill = Singleton<TrainConfig>.Instance.GetCSkill(type, 1);
		}
		else
		{
			cskill = Singleton<TrainConfig>.Instance.GetCSkill(skill.cid);
		}

		return cskill;
	}

	/// <summary>
	/// A skill with upTime above 0 counts as training. If several do, Dictionary enumeration order
	/// decides which one is returned.
	/// </summary>
	public AllStarProto.sSkill GetCurrentTrainingSkill()
	{
		foreach(var kvp in _CurrentSkillDic)
		{
			if (kvp.Value.upTime > 0)
			{
				return kvp.Value;
			}
		}

		return null;
	}

	public AllStarProto.sSkill GetAwardedSkill()
	{
		foreach(var kvp in _CurrentSkillDic)
		{
			if (kvp.Value.awarded == false)
			{
				return kvp.Value;
			}
		}

		return null;
	}

	public bool IsInTraining()
	{
		if (GetCurrentTrainingSkill() != null)
		{
			return true;
		}

		return false;
	}

    /// <summary>
    /// Call this only when IsInTraining is true, because the training skill is dereferenced
    /// directly. It falls back to ETT_Movie when the skill's cid has no config entry.
    /// </summary>
    public TrainConfig.ENUM_TRAINTYPE CurrentTrainingType()
    {
        AllStarProto.sSkill skill = GetCurrentTrainingSkill();

        AllStarProto.sCSkill cskill = Singleton<TrainConfig>.Instance.GetCSkill(skill.cid);

        if (cskill != null)
            return (TrainConfig.ENUM_TRAINTYPE)cskill.kind;

        return TrainConfig.ENUM_TRAINTYPE.ETT_Movie;
    }

	private void SetNewSkill(AllStarProto.sSkill skill)
	{
		if (skill != null)
		{
			// The key comes from the config kind, so each reply replaces the cached skill of that
			// kind.
			TrainConfig.ENUM_TRAINTYPE type = (TrainConfig.ENUM_TRAINTYPE)Singleton<TrainConfig>.Instance.GetCSkill(skill.cid).kind;
	
			_CurrentSkillDic[type] = skill;

			SetDirty();
		}
		else
		{
			ATrace.LogError("OnDoSkill Skill is null");
		}
	}

	public AllStarProto.sStuff GetConsumeByTrainLevel(TrainConfig.ENUM_TRAINTYPE type, int trainLevel)
	{
		AllStarProto.sCSkill skill = GetCurrentCSkill(type);

		// Any level other than 2 or 3 falls back to stuff1.
		if (trainLevel == 1) 
		{
			return skill.stuff1;
		}
		else if (trainLevel == 2)
		{
			return skill.stuff2;
		}
		else if (trainLevel == 3)
		{
			return skill.stuff3;
		}

		return skill.stuff1;
	}

	public AllStarProto.sStuff GetCurrentComsumeStuff()
	{
		return GetConsumeByTrainLevel(_TrainType, _TrainLevel);
	}

	public bool CheckCurrentConsume()
	{
		AllStarProto.sStuff stuff = GetConsumeByTrainLevel(_TrainType, _TrainLevel);

		// Returns true only when Consume reports None.
		if(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().Consume(stuff) != RuntimePlayerData.ENUM_CONSUME_ERROR.None)
		{
			return false;
		}

		return true;
	}

	public void GetSkillFromServer()
	{
		GetSkillCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<GetSkillCmd>();
		
		cmd.Send(OnGetSkillFromServer);
	}

	private void OnGetSkillFromServer(object obj, int errorcode)
	{
		AllStarProto.sGetSkillResp resp = obj as AllStarProto.sGetSkillResp;
		
		foreach(AllStarProto.sSkill skill in resp.skills)
		{
			AllStarProto.sCSkill cskill = Singleton<TrainConfig>.Instance.GetCSkill(skill.cid);
			
			// Skills whose cid has no config entry are skipped; SetDirty runs once more after the
			// loop.
			if(cskill != null)
			{
				SetNewSkill(skill);
			}
		}

        SetDirty();
	}

	//level: 1, 2, 3 consum level
	//fast: is fast training using diamond
	public void DoSkill(bool begin, bool fast, NetworkCommandBase.OnReceiveDelegate cb = null)
	{
		AllStarProto.sCSkill cskill = GetCurrentCSkill(_TrainType);
		
		DoSkillCmd skillcmd = Singleton<NetworkUtility>.Instance.GetCmd<DoSkillCmd>();

		RuntimePlayerData.ENUM_CONSUME_ERROR err = RuntimePlayerData.ENUM_CONSUME_ERROR.None;

		// Costs are checked only when training begins. The fast path only compares the role's pay
		// with the diamond cost per minute from MiscConfig and deducts nothing. The normal path
		// consumes the stuff for level 1–3, and any other level leaves err at None.
		if(begin == true)
		{
			if(fast == true)
			{
				// should check diamond consume
				
				int diamondconfig = Convert.ToInt32(Singleton<MiscConfig>.Instance.GetValue(MiscConfig.EMISCCONFIG.EMC_COST_DIAMOND_TIMEACC_PERMIN));

				int havepay = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole().pay;

				if(havepay < diamondconfig)
				{
					err = RuntimePlayerData.ENUM_CONSUME_ERROR.Pay_Out;
				}
			}
			else
			{
				if(_TrainLevel == 1)
				{
					err = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().Consume(cskill.stuff1);
				}
				else if(_TrainLevel == 2)
				{
					err = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().Consume(cskill.stuff2);
				}
				else if(_TrainLevel == 3)
				{
					err = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().Consume(cskill.stuff3);
				}
			}
		}

		if (err == RuntimePlayerData.ENUM_CONSUME_ERROR.None)
		{
			// The callback is stored under "DoSkill" before the send so that OnDoSkill can fire
			// it. On a cost error nothing is sent and cb is never called.
			SetCallback("DoSkill", cb);

			skillcmd.Send(begin, cskill.id, _TrainLevel, fast, OnDoSkill);
		}
		else
		{
			// client can't recharge diamond
		}
	}

	public void OnDoSkill(object obj, int errorcode)
	{
		AllStarProto.sSkillUpResp resp = obj as AllStarProto.sSkillUpResp;

		AllStarProto.sSkill newskill = resp.skill;

		SetNewSkill(newskill);

		// The callback receives the updated skill rather than the whole response.
		DoCallback("DoSkill", newskill, errorcode);
	}

	public void OnSetSkill(object obj, int errorcode)
	{
		AllStarProto.sSetSkillResp resp = obj as AllStarProto.sSetSkillResp;
		
		AllStarProto.sSkill newskill = resp.skill;
		
		SetNewSkill(newskill);
	}

	public void CheckSkillLog(NetworkCommandBase.OnReceiveDelegate cb)
	{
        // The callback is stored even when no unawarded skill exists. In that case no command is
        // sent, so the callback is not called.
        SetCallback("CheckSkillLog", cb);

		AllStarProto.sSkill skill = GetAwardedSkill();
		
		if(skill != null)
		{
			CheckSkillLogCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<CheckSkillLogCmd>();
			
			cmd.Send(skill.cid, OnCheckSkillLog);
		}
	}

	public void OnCheckSkillLog(object obj, int errorcode)
	{
		AllStarProto.sSkillUpLogResp resp = obj as AllStarProto.sSkillUpLogResp;
		
		AllStarProto.sSkill newskill = resp.skill;
		
		SetNewSkill(newskill);

        // Unlike OnDoSkill, this passes the whole response object to the callback.
        DoCallback("CheckSkillLog", obj, errorcode);
	}
}
