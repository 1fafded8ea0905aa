/*
 * Loads the "cskill" skill configuration in the singleton constructor and builds two indexes: by
 * train type and then level, and by skill id. Per-level getters find the skill through
 * GetCSkill(type, lv) and read its fields, and a train level of 1 to 3 picks the matching addexp
 * or stuffstr field. Cost strings are parsed as '#'-separated parts, each of the form name*value,
 * e.g. "gold*100".
 */
using UnityEngine;
using System.Collections.Generic;
using PMDefine;
using AllStarCommonDefine;
using AllStarProto;
using System;

public class TrainConfig:Singleton<TrainConfig>
{
    sCSkills _skills;
    Dictionary<ENUM_TRAINTYPE, Dictionary<int, sCSkill>> _dicSkills;
    Dictionary<int, sCSkill> _dicCidSkills;
    public TrainConfig()
    {
       _skills = ProtoConfigHelper.GetConfig<sCSkills>("cskill");
        _dicSkills = new Dictionary<ENUM_TRAINTYPE, Dictionary<int, sCSkill>>();
        _dicCidSkills = new Dictionary<int, sCSkill>();
        for(int i=0;i<_skills.datas.Count;++i)
        {
            var skill = _skills.datas[i];
            Dictionary<int, sCSkill>d; 
            // The skill's kind number is cast to ENUM_TRAINTYPE to group skills by train type.
            if(_dicSkills.ContainsKey((ENUM_TRAINTYPE)skill.kind))
            {
                d= _dicSkills[(ENUM_TRAINTYPE)skill.kind];
            }else
            {
                d = new Dictionary<int, sCSkill>();
                _dicSkills.Add((ENUM_TRAINTYPE)skill.kind, d);
            }
            // Add throws on a repeated level within one kind or a repeated skill id, so both must
            // be unique.
            d.Add(skill.lv, skill);
            _dicCidSkills.Add(skill.id, skill);
        }
    }
    Dictionary<int, sCSkill> GetType(ENUM_TRAINTYPE type)
    {
        // Returns null for a train type with no skills.
        if (_dicSkills.ContainsKey(type))
        {
            return _dicSkills[type];
        }
        return null;
    }
    public sCSkill GetCSkill(ENUM_TRAINTYPE type, int lv)
    {
        var d = GetType(type);
        if (d != null)
        {
            if(d.ContainsKey(lv))
            {
                return d[lv];
            }
        }
        return null;
    }
    public sCSkill GetCSkill(int cid)
    {
        if(_dicCidSkills.ContainsKey(cid))
        {
            return _dicCidSkills[cid];
        }
        return null;
    }
    public int  GetTrainIncome(ENUM_TRAINTYPE type, int skilllv, int trainlevel)
    {
        // The skill must exist for type and skilllv, because c is used without a null check; a
        // trainlevel outside 1 to 3 returns 0.
        sCSkill c = GetCSkill(type, skilllv);
        if(trainlevel==1)
        {
            return c.addexp1;
        }
        else if(trainlevel==2)
        {
            return c.addexp2;
        }else if(trainlevel==3)
        {
            return c.addexp3;
        }
        return 0;
    }
    public string GetTrainCost(ENUM_TRAINTYPE type, int skilllv, int trainlevel)
    {
        sCSkill c = GetCSkill(type, skilllv);                
        // Levels 1 to 3 pick stuffstr1 to stuffstr3; any other level gives an empty cost string.
        if(trainlevel==1)
        {
          return c.stuffstr1;
        }
        else if(trainlevel==2)
        {
            return c.stuffstr2;
        }
        else if(trainlevel==3)
        {
            return c.stuffstr3;
        }

        return string.Empty;
    }
  
    /// <summary>
    /// ETT_GOLD is 1 and ETT_DIAMOND is 2; the cost name "pay" maps to ETT_DIAMOND.
    /// </summary>
    public enum ENUM_COSTTYPE
    {
        ETT_GOLD=1,
        ETT_DIAMOND,
    }
    public ENUM_COSTTYPE GetCostType(ENUM_TRAINTYPE type, int skilllv, int trainlevel)
    {
        string cost = GetTrainCost(type, skilllv, trainlevel);
        // For "gold*100#pay*5" the first part splits into "gold" and "100" and gives ETT_GOLD;
        // parts without '*' or with other names are skipped, and the fallback is gold.
        string[] allstr = cost.Split('#');
        foreach (var s in allstr)
        {
            string[] allstrsplit = s.Split('*');
            if (allstrsplit.Length > 1)
            {
                if (allstrsplit[0] == "gold")
                {
                    return ENUM_COSTTYPE.ETT_GOLD;
                }
                else if (allstrsplit[0] == "pay")
                {
                    return ENUM_COSTTYPE.ETT_DIAMOND;
                }
            }
        }

        return ENUM_COSTTYPE.ETT_GOLD;
    }
    public int GetCostPrice(ENUM_TRAINTYPE type, int skilllv, int trainlevel)
    {
        string cost = GetTrainCost(type, skilllv, trainlevel);
        string[] allstr = cost.Split('#');
        foreach (var s in allstr)
        {
            string[] allstrsplit = s.Split('*');
            if (allstrsplit.Length > 1)
            {
                  // Returns the value of the first name*value part, e.g. 100 for "gold*100#pay*5";
                  // a non-numeric value makes Convert.ToInt32 throw.
                  return  System.Convert.ToInt32(allstrsplit[1]);
            }
        }
        return 0;
    }
    /// <summary>
    /// Values 1 to 4, matched against the kind numbers in the skill configuration.
    /// </summary>
    public enum ENUM_TRAINTYPE
    {
        ETT_Movie=1,
        ETT_MUSIC,
        ETT_VAR,       
        ETT_Company,
    }
    public  float GetTrainTime(ENUM_TRAINTYPE type, int level)
    {
        // type and level are not used; every train gets the one time value from MiscConfig, read
        // as an integer.
        string str=Singleton<MiscConfig>.Instance.GetValue(MiscConfig.EMISCCONFIG.EMC_TRAIN_TIME);
        return Convert.ToInt32(str);
    }
    public string GetTrainAnimationState(ENUM_TRAINTYPE type, int level)
    {
        return string.Empty;  
    }
    public int GetLvUpExp(ENUM_TRAINTYPE type, int skilllv)
    {
        sCSkill skill = GetCSkill(type, skilllv);
        return skill.exp;
    }
    public string GetTrainName(ENUM_TRAINTYPE type, int skilllv)
    {
        sCSkill skill = GetCSkill(type, skilllv);           
        return skill.name;
    }
    public int GetTrainStar(ENUM_TRAINTYPE type, int skilllv)
    {
        sCSkill skill = GetCSkill(type, skilllv);
        // Gives the level modulo 5, e.g. level 7 gives 2 and level 10 gives 0.
        return skill.lv % 5;
    }
    public string GetTrainTypeLvAnimationString(ENUM_TRAINTYPE type, int trainlv)
    {
        string finalplayname =string.Empty;
        switch (type)
        {
            case ENUM_TRAINTYPE.ETT_MUSIC:
                finalplayname = "Music";
                break;
            case ENUM_TRAINTYPE.ETT_Movie:
                finalplayname = "Movie";
                break;
            case ENUM_TRAINTYPE.ETT_VAR:
                finalplayname = "Variety";
                break;
        }
        // Music at level 2 gives "Music_2"; ETT_Company has no case, so it yields "_2".
        return finalplayname+"_"+trainlv.ToString();
    }
}
