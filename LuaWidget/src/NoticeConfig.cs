/*
 * Loads notice and opus records from the cnotices and copus protobuf configs into id dictionaries,
 * and formats a notice's cost, condition and award strings for display. These strings hold entries
 * separated by '#', and each entry joins a key and a value with '*' or '='. Keys are shown through
 * the localization singleton's property names.
 */
using UnityEngine;
using System.Collections.Generic;

using AllStarProto;

public class NoticeConfig : Singleton<NoticeConfig>
{
	private sCNotices _notices;
	private sCTasks _tasks;
    private sCOpuses _opuses;

    private Dictionary<int, sCNotice> _dicNotices;
    private Dictionary<int, sCOpus> _dicOpuses;
    public NoticeConfig()
	{
		_notices = ProtoConfigHelper.GetConfig<sCNotices> ( "cnotices" );
        _dicNotices = new Dictionary<int, sCNotice>();
        for (int i = 0; i < _notices.datas.Count; i++)
        {
            sCNotice notice = _notices.datas[i];
            _dicNotices.Add(notice.id, notice);
        }
		_opuses = ProtoConfigHelper.GetConfig < sCOpuses > ( "copus" );
        _dicOpuses = new Dictionary<int, sCOpus>();
        for (int i = 0; i < _opuses.datas.Count; i++)
        {
            sCOpus opus = _opuses.datas[i];
            _dicOpuses.Add(opus.id, opus);
        }
	}

    public sCNotice GetNotice(int cid)
    {
        if(_dicNotices.ContainsKey(cid))
        {
            return _dicNotices[cid];
        }
        return null;
    }

    public List<sCNotice> GetNoticeList()
    {
        // Returns the config's own list, so any change to it affects every later lookup.
        return _notices.datas;
    }

    public int GetCostEnergy(int cid)
    {
        // The cid must name an existing notice, because GetNotice returns null for an unknown one;
        // the same holds for the other per-notice getters below.
        sCNotice notice = GetNotice(cid);
        return notice.energy;
    }

    public string GetCost(int cid)
    {
        sCNotice notice = GetNotice(cid);
        return notice.stuffstr;
    }

    public int GetCostPrice(int cid)
    {
        // Returns the value of the first '#' entry that contains '*', so "a*30#b*5" gives 30.
        // Entries without '*' are skipped, and 0 is returned when none has one; a non-numeric
        // value makes Convert.ToInt32 throw.
        string str = GetCost(cid);
        string[] costArr = str.Split(new char[] { '#' });
        foreach (string s in costArr)
        {
            string[] tmp = s.Split(new char[] { '*' });
            if (tmp.Length > 1)
            {
                return System.Convert.ToInt32(tmp[1]);
            }
        }
        return 0;
    }

    public string GetConditionString(int cid)
    {
        sCNotice notice = GetNotice(cid);
        string str = notice.recommendstr;

        string conditionStr = string.Empty;

        // Appends "name value " for each "key=value" entry, so "x=5#y=3" yields the localized
        // names of x and y, each followed by its value, with a trailing space.
        string[] stuffDatas = str.Split(new char[]{'#'});
        foreach (string s in stuffDatas)
        {
            string[] tmp = s.Split(new char[] { '=' });
            if (tmp.Length > 1)
            {
                string strAltername = Singleton<ASLocalization>.Instance.GetCharacterPropertyName(tmp[0]);
                string strValue = tmp[1].ToString();

                conditionStr += strAltername + " " + strValue + " ";
            }
        }

        return conditionStr;
    }

    public string GetAbilityStr()
    {
        return string.Empty;
    }

    public string GetAwardStr(int cid)
    {
        sCNotice notice = GetNotice(cid);
        string str = notice.awardstr;

        string awardStr = string.Empty;

        string[] stuffDatas = str.Split(new char[] { '#' });
        foreach (string s in stuffDatas)
        {
            // Same format as the condition string, but with '*' between key and value.
            string[] tmp = s.Split(new char[] { '*' });
            if (tmp.Length > 1)
            {
                string strAltername = Singleton<ASLocalization>.Instance.GetCharacterPropertyName(tmp[0]);
                string strValue = tmp[1].ToString();

                awardStr += strAltername + " " + strValue + " ";
            }
        }

        return awardStr;
    }

    public Color GetColorWithGrade(int grade)
    {
        // Grades 1 to 3 map to blue, cyan and yellow; any other grade gives white.
        switch (grade)
        {
            case 1://ok
                return Color.blue;
            case 2://excellent
                return Color.cyan;
            case 3://perfect
                return Color.yellow;
        }
        return Color.white;
    }

    #region Opus

    public sCOpus GetCOpus(int cid)
    {
        if (_dicOpuses.ContainsKey(cid))
        {
            return _dicOpuses[cid];
        }
        return null;
    }
    #endregion
}
