/*
 * Loads a Lua table through L2C into a dictionary keyed by entry id, in which each value is read
 * as a nested string-to-object dictionary, and answers lookups against it. The constructor loads
 * the script, reads the entity under the table name with 's' appended, and then records the keys
 * in enumeration order in IDList, so index lookups follow that order. Lookups by id, by index or
 * by a matching field value all end in GetSubEntity and GetValue. These log an error and return
 * null or an empty string when an id or key is missing.
 */
using UnityEngine;
using System.Collections.Generic;
using static LuaWidget.ReadLua;
using PMDefine;

public class LuaTableDataHelper
{
    Dictionary<string, object> entity = new Dictionary<string, object>();
    List<string> IDList = new List<string>();
    public LuaTableDataHelper(string tablename)
    {
        L2C.LoadScript(tablename);      
        // Appending the char gives the plural entity name, e.g. "item" reads "items".
        L2C.ReadEntity(tablename + 's', entity);
        // GetAllID appends without clearing, so it must run only once per instance or IDList would
        // hold every key twice.
        GetAllID();
    }
    List<string> GetAllID()
    {
        foreach (KeyValuePair<string, object> kvp in entity)
        {
            Dictionary<string, object> value = kvp.Value as Dictionary<string, object>;
            IDList.Add(kvp.Key);
        }
        return IDList;
    }
    public Dictionary<string, object> GetSubEntity(string id)
    {
        if (entity.ContainsKey(id))
        {
            Dictionary<string, object> value = entity[id] as Dictionary<string, object>;
            return value;
        }
        ATrace.LogError("LuaHelp Sub Entity Key Not Found");
        return null;

    }
    public string GetValue(int id,string key)
    {
        return GetValue(id.ToString(), key);
       
    }
    public string GetValue(string id, string key)
    {
        Dictionary<string, object> value = GetSubEntity(id);
        if(value!=null&&value.ContainsKey(key))
        {
            // The stored object is turned into text with ToString, so numbers come back as their
            // string form.
            string keyvalue = value[key].ToString();
            return keyvalue;
        }
        ATrace.LogError("LuaHelp Sub Entity Value Not Found");
        return string.Empty;
    }
    public int GetCount()
    {
        return entity.Count;
    }
    public delegate bool TraverseDelegate(string key, Dictionary<string, object>obj, string[] args);
    /// <summary>
    /// index is reset to 0 and counts the entries skipped before a match, e.g. a match on the third
    /// entry leaves index 2; with no match it ends equal to the entry count and null is returned.
    /// </summary>
    public Dictionary<string, object> Traverse(TraverseDelegate callback, string[]args, ref int index)
    {
        index = 0;
        foreach (KeyValuePair<string, object> kvp in entity)
        {
            string keystr = kvp.Key;
            Dictionary<string, object> value = kvp.Value as Dictionary<string, object>;
          

            if (callback != null)
            {
                if (callback(keystr, value,  args))
                {
                    return value;
                }
            }
            ++index;
        }
        return null;
    }
    public List<string> GetEntityIDFromKey(string key,string value)
    {
        List<string> l = new List<string>();
        foreach (KeyValuePair<string, object> kvp in entity)
        {
            Dictionary<string, object> card = kvp.Value as Dictionary<string, object>;
            // Requires every entry to contain key, since the indexer is used without a ContainsKey
            // check.
            string keyvalue=card[key].ToString();
            if (keyvalue == value)
            {
                l.Add(kvp.Key);
            }
        }

        return l;
    }
    public string GetFirstValueFromKey(string keySrc, string valueSrc, string key)
    {
        List<string> l = GetEntityIDFromKey(keySrc, valueSrc);
        if(l.Count>0)
        {
            return GetValue(l[0], key);
        }
        return string.Empty;
       
    }
    public string GetIndexValue(int index, string key)
    {
        // Valid indexes run from 0 to IDList.Count - 1 and map to keys in the order GetAllID saw
        // them.
        if (index < IDList.Count && index >= 0)
        {
            return GetValue(IDList[index], key);
        }
        ATrace.LogError("LuaHelp Index Over");
        return string.Empty;
    }
    public static string ToUTF8(string myString)
    {
        // Encodes with the platform default encoding and decodes those bytes as UTF-8, so the text
        // only comes back unchanged where the two encodings agree on it.
        byte[] gbBytes = System.Text.Encoding.Default.GetBytes(myString); //取得系统默认编码的字节
        return System.Text.Encoding.UTF8.GetString(gbBytes);
    }

}
