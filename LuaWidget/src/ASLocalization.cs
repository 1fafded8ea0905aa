/*
 * Loads one language column of the localization table into a key-to-text map when constructed.
 * Lookups fall back to the key itself when no entry exists. The helper methods build keys from
 * fixed prefixes plus a name or number.
 */
using System;
using System.Collections.Generic;

public class ASLocalization : Singleton<ASLocalization>
{
    private Dictionary<string, string> _Key2StringDic = new Dictionary<string, string>();
    private XmlConfigReader XmlTableReader;
    /// <summary>
    /// Names the table column read for each row's text; it is only read in the constructor.
    /// </summary>
    private String CurrentLanguage = "Chinese";

    public ASLocalization()
    {
        XmlTableReader = XmlConfigReader.FromXmlConfig("Localization_List");

        foreach (string key in XmlTableReader.GetMainKeys())
        {
            // Add throws on a duplicate key, which aborts construction.
            _Key2StringDic.Add(XmlTableReader.GetValue<string>(key, "Key"), XmlTableReader.GetValue<string>(key, CurrentLanguage));
        }
    }

    public string GetString(string key)
    {
        if (_Key2StringDic.ContainsKey(key))
        {
            return _Key2StringDic[key];
        }
        return key;
    }

    /// <summary>
    /// Uppercases the name before the lookup, so "hp" looks up CHARACTER_PEOPERTY_HP. A null name
    /// throws.
    /// </summary>
    public string GetCharacterPropertyName( string inTableName )
    {
        inTableName = inTableName.ToUpper();
        return GetString("CHARACTER_PEOPERTY_" + inTableName);
    }

    // 培养等级行数GetString("TRAIN_TYPE_LV_" + Lv) 
    public string Lv2TrainTypeLevel(int lv)
    {
        return GetString("TRAIN_TYPE_LV_" + lv.ToString());
    }

    /// <summary>
    /// For example, kind 2 looks up TRAIN_SKILL_TYPE_2.
    /// </summary>
    public string Kind2SkillTypeName(int kind)
    {
        return GetString("TRAIN_SKILL_TYPE_" + kind.ToString());
    }

    /// <summary>
    /// For example, lv 3 looks up TRAIN_LV_3, or returns that key itself if it is untranslated.
    /// </summary>
    public string Lv2TrainLvName(int lv)
    {
        return GetString("TRAIN_LV_" + lv.ToString());
    }
}
