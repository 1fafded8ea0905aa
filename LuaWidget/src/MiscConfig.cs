/*
 * Loads key-value settings from the cmisc protobuf config and serves them by the EMISCCONFIG enum.
 * Values are returned as raw strings, so callers parse any numbers themselves.
 */
using UnityEngine;
using System.Collections.Generic;

using AllStarProto;

public class MiscConfig : Singleton<MiscConfig>
{
    private sCmiscs _Miscs = null;
    private Dictionary<EMISCCONFIG, sCmisc> _DicMisc = null;
    public MiscConfig()
    {
        _Miscs = ProtoConfigHelper.GetConfig<sCmiscs>("cmisc");
        _DicMisc = new Dictionary<EMISCCONFIG,sCmisc>();
        for (int i = 0; i < _Miscs.datas.Count; i++)
        {
            sCmisc temp = _Miscs.datas[i];

            // The record id is cast directly to the enum, so ids without a named member are still
            // stored. A repeated id makes Add throw.
            _DicMisc.Add((MiscConfig.EMISCCONFIG)temp.id, temp);
        }
    }
    public string GetValue(EMISCCONFIG type)
    {
        if (_DicMisc.ContainsKey(type))
        {
            string value = _DicMisc[type].value;
            return value;
        }
        // A missing key returns string.Empty, so code that parses the result must handle an empty
        // string.
        return string.Empty;
    }

    #region enum

    /// <summary>
    /// Member values must equal the id column of the cmisc records, because lookups cast those ids
    /// to this enum.
    /// </summary>
    public enum EMISCCONFIG
    {
        EMC_INIT_COIN = 1,                                      //初始金币. 
		EMC_INIT_DIAMOND = 2,                                   //初始钻石. 
		EMC_INIT_HONOR   = 3,                                   //初始荣誉值. 
		EMC_INIT_ENERGY = 4,                                    //初始精力.
		EMC_ENERGY_RECOVER_LIMIT = 5,							//精力自然恢复上限值
		EMC_ENERGY_LIMIT = 6,									//精力总上限值
		EMC_ENERGY_RECOVER_INTERVAL = 7,						//精力自然恢复间隔（分钟）
		EMC_ENERGY_RECOVER_AMOUNT =  8,							//精力自然恢复量（按间隔）
		EMC_MOOD_RECOVER_LIMIT = 9,								//心情自然恢复上限值
		EMC_MOOD_RECOVER_INTERVAL = 10,							//心情自然恢复间隔（分钟）
		EMC_MOOD_RECOVER_AMOUNT =  11,							//心情自然恢复量（按间隔）
		EMC_MOOD_LIMIT =  12,									//心情总上限值
		EMC_COST_DIAMOND_TIMEACC_PERMIN =  13,					//时间加速消耗的钻石（分钟）
        EMC_TRAIN_TIME = 14,                                    //歌曲练习的倒计时时间

        EMC_NOTIFY_PAY_UPDATE_MAXNUM = 15,                      //委托完成状态的时间更新时间
        EMC_NOTIFY_PAY_UPDATE = 16,                             // 可领取委托状态的时间更新时间
        EMC_NITIFY_NUM = 17,                                    //每次刷新委托的个数
        EMC_NOTIFY_FREE_UPDATE_TIMESPAN = 18,                   //免费刷新委托的消耗时间
        EMC_NOTIFY_ACCEPT_MAXNUM = 19,                         //最大委托领取的个数
    }

    #endregion
}
