/*
 * Static helpers: ToUTF8 decodes a string whose chars each carry one byte as UTF-8, and ReadEntity
 * copies a named global Lua table into a dictionary through ReadLua's shared Lua2Cs.
 */
using System.Collections.Generic;

internal class LuaUtilFunc
{
    public LuaUtilFunc()
    {
    }

    public static string ToUTF8(ref string s)
    {
        byte[] data = new byte[s.Length];
        for (int i = 0; i < s.Length; i++)
        {
            data[i] = (byte)s[i];
        }
        var uft8Encoding = System.Text.Encoding.UTF8;
        var b2 = uft8Encoding.GetString(data);

        return b2;
    }

    //读取参数中的table到TableLuaEditor的Item字典里
    public static void ReadEntity( string tableName, Dictionary<string, object> Dic)
    {
        LuaWidget.ReadLua.L2C.ReadEntity(tableName,Dic);
    }
}
