/*
 * Indexes role level records from the clevels protobuf config by level. A repeated level throws in
 * the constructor, and an unknown level returns null.
 */
using UnityEngine;
using AllStarProto;
using System.Collections.Generic;

public class LevelConfig : Singleton<LevelConfig>
{
    private sCRoleLevels _levels;
    Dictionary<int, sCRoleLevel> dic = new Dictionary<int, sCRoleLevel>();
    public LevelConfig()
    {
        _levels = ProtoConfigHelper.GetConfig<sCRoleLevels>("clevels");
        for (int i = 0; i < _levels.datas.Count; i++)
        {
            dic.Add(_levels.datas[i].lv, _levels.datas[i]);
        }
    }

    public sCRoleLevel GetRoleLevel(int lv)
    {
        if (dic.ContainsKey(lv))
        {
            return dic[lv];
        }
        return null;
    }
}
