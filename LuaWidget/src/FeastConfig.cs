/*
 * Indexes feast records from the cfeast protobuf config by kind and answers lookups for daily
 * sign-in gifts, first-recharge tiers and daily recharge rewards. The constructor fills both
 * dictionaries and then calls InitFirstPay, which reads the same config again to build a sorted
 * helper of first-recharge tiers. GetFirstPay depends on that helper being built.
 */
using UnityEngine;
using System.Collections.Generic;
using AllStarProto;

public class FeastConfig : Singleton<FeastConfig>
{
	#region Variables

    // sign.cs中的first pay条件
    SequenceDataHelper<sCFeast> sqHelper;

    /// <summary>
    /// One feast per kind; when several records share a kind, the last one in the file wins.
    /// </summary>
    Dictionary<int, sCFeast> _CFeastDic = new Dictionary<int, sCFeast>();

    /// <summary>
    /// All feasts of each kind, in file order.
    /// </summary>
    Dictionary<int, List<sCFeast>> _KindDic = new Dictionary<int, List<sCFeast>>();
	#endregion

	public FeastConfig()
	{
        sCFeasts data = ProtoConfigHelper.GetConfig<sCFeasts>("cfeast");
        for (int i = 0; i < data.datas.Count; i++)
        {
            sCFeast feast = data.datas[i];

            _CFeastDic[feast.kind] = feast;

            List<sCFeast> tmpDic;
            if (_KindDic.ContainsKey(feast.kind))
            {
                tmpDic = _KindDic[feast.kind];
            }
            else
            {
                tmpDic = new List<sCFeast>();
                _KindDic.Add(feast.kind, tmpDic);
            }
            _KindDic[feast.kind].Add(feast);
        }

        this.InitFirstPay();
	}

    public sCFeast GetDailySignFeast(int month,int day)
    {
        // Throws KeyNotFoundException when there are no daily sign-in feasts; otherwise returns
        // the first feast matching both month and day, or null.
        foreach(sCFeast feast in _KindDic[(int)FestivalSection.Feast_Daily_Sign_Presents])
        {
            if (feast.month == month && feast.day == day)
                return feast;
        }
        return null;
    }

    public sCFeast GetFeast(int kind)
    {
        if (_CFeastDic.ContainsKey(kind))
            return _CFeastDic[kind];

        return null;
    }


    public List<sCFeast> GetKindNames()
    {
        List<sCFeast> datas = new List<sCFeast>();
        foreach (KeyValuePair<int, List<sCFeast>> kvc in _KindDic)
        {
            // A list is only created when a feast is added to it, so index 0 always exists and
            // holds the first feast of that kind in file order.
            sCFeast data = kvc.Value[0];
            datas.Add(data);
        }
        return datas;                            
    }

    #region 为sign也功能添加的首次充值逻辑处理
    public void InitFirstPay()
    {
        sCFeasts data = ProtoConfigHelper.GetConfig<sCFeasts>("cfeast");
        sqHelper = new SequenceDataHelper<sCFeast>() ;
        for (int i = 0; i < data.datas.Count; i++)
        {
            sCFeast feast = data.datas[i];
            if (feast.kind == (int)FestivalSection.Feast_First_Recharge)
            {
                sqHelper.AddData(feast); 
            }
            
        }
        // Orders the tiers by ascending done and gives the helper the range test it uses to match
        // an amount to a tier.
        sqHelper.Sort(this.FirstPayCompare, this.FirstPayCondition);
    }
    public List<sCFeast> GetFirstPayList()
    {
        List<sCFeast> datas = new List<sCFeast>();
        if(_KindDic.ContainsKey((int)FestivalSection.Feast_First_Recharge))
        {
            // Returns the stored list itself rather than a copy, or null when there are no
            // first-recharge feasts.
            return _KindDic[(int)FestivalSection.Feast_First_Recharge];
        }
        return null;
    }
    
    public int FirstPayCompare(sCFeast f1, sCFeast f2)
    {
        if(f1.done == f2.done)
        {
            return 0;
        }
        else if (f1.done < f2.done)
        {
            return -1;
        }
        else if (f1.done > f2.done)
        {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// True when input lies in [fdata.done, bdata.done): with done values 100 and 500, input 300
    /// matches and 500 does not. The input must be a boxed int.
    /// </summary>
    public bool  FirstPayCondition(object input,sCFeast fdata,sCFeast bdata)
    {
        if ((int)input < bdata.done && (int)input >= fdata.done)
        {
            return true;
        }
        return false;
    }
    public sCFeast GetFirstPay(int coin)
    {
        return sqHelper.GetData(coin);
    }
    #endregion

    #region 为Sgin功能添加的签到逻概处理

    public sCFeast GetSign(int done)
    {
        // Throws KeyNotFoundException when there are no daily recharge feasts; otherwise returns
        // the first feast whose done equals the argument, or null.
        foreach(sCFeast f in _KindDic[(int)FestivalSection.Feast_Dairy_Recharge])
        {
            if(f.done == done)
                return f;
        }
        return null;
    }
    #endregion
}
