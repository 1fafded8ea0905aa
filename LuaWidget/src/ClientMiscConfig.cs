/*
 * Holds the System_Misc key/value strings and uses three range strings from them to classify a
 * market score into level 0, 1 or 2 with localized text.
 */
using System;
using System.Collections.Generic;
using System.Text;

public class ClientMiscConfig : Singleton<ClientMiscConfig>
{
    private Dictionary<string, string> _Key2StringDic = new Dictionary<string, string>();
    private XmlConfigReader XmlTableReader;

    public ClientMiscConfig()
    {
        XmlTableReader = XmlConfigReader.FromXmlConfig("System_Misc");

        foreach (string key in XmlTableReader.GetMainKeys())
        {
            // Duplicate keys throw on Add, which aborts construction.
            _Key2StringDic.Add(XmlTableReader.GetValue<string>(key, "Key"), XmlTableReader.GetValue<string>(key, "Value"));
        }
    }

    public string GetString(string key)
    {
        if (_Key2StringDic.ContainsKey(key))
        {
            return _Key2StringDic[key];
        }
        // A missing key comes back as the key itself.
        return key;
    }

    /// <summary>
    /// Parses "low|high|icon" with inclusive bounds: "60|80|x" accepts 60 through 80 and sets icon
    /// to x. A string without two bars, such as a missing key returned as it is, throws
    /// IndexOutOfRangeException.
    /// </summary>
    private bool InRange( string s, int score, ref string icon )
    {
        string[] split = s.Split('|');
        int low = Convert.ToInt32(split[0]);
        int high = Convert.ToInt32( split[1] );
        if (score >= low && score <= high)
        {
            icon = split[2];
            return true;
        }
        return false;
    }

    /// <summary>
    /// Ranges are tested low, mid, then high, so the first match wins if they overlap. With no
    /// match, lv is left unchanged and an empty string is returned.
    /// </summary>
    public string GetMarketInvestigateLv(int score, ref int lv)
    {
        string low = GetString("NOTIFY_MARKET_LOW");
        string mid = GetString("NOTIFY_MARKET_MID");
        string high = GetString("NOTIFY_MARKET_HIGH");

        string icon = string.Empty;
        if( InRange(low, score, ref icon) )
        {
            lv = 0;
            return Singleton<ASLocalization>.Instance.GetString("NOTIFY_MARKET_LOW");
        }

        if( InRange(mid, score, ref icon))
        {
            lv = 1;
            return Singleton<ASLocalization>.Instance.GetString("NOTIFY_MARKET_MID");
        }

        if (InRange(high, score, ref icon))
        {
            lv = 2;
            return Singleton<ASLocalization>.Instance.GetString("NOTIFY_MARKET_HIGH");
        }

        return string.Empty;
    }
}
