/*
 * Singleton facade over the Lua configuration scripts. GetLuaFile runs a script through ReadLua
 * and keeps the shared Lua2Cs. After that, GetText, SetLanguage, InitScriptApp and GetItem call
 * the global Lua functions GetText_Localization, SetLanguage, InitScriptApp and GetItem. Before
 * GetLuaFile has run, each of them does nothing, and GetText returns the ID unchanged.
 */
using UnityEngine;


namespace LuaWidget
{
    public class LuaConfigApi:Singleton<LuaConfigApi>
    {
        private Lua2Cs L2CHelper;
        private int GetText_Localization_Func = 0;

        public LuaConfigApi()
        {
        }

        //通过名字加载并执行Lua文件
        public Lua2Cs GetLuaFile(string file)
        {
            ATrace.Log("Try to execute file:" + file, "LUAMODULE");
            // The helper is stored before loading, so it stays set even when the script fails and
            // null is returned.
            L2CHelper = ReadLua.L2C;
            if (ReadLua.LoadScript(file))
            {
                return ReadLua.L2C;
            }
            return null;
        }

        //使用Lua的Table中Text字段与LocalIndex找出文字
        public string GetText(string ID)
        {
            if (L2CHelper != null)
            {
                object[] inputArr = new object[1];
                inputArr[0] = ID;

                // The empty-string seed makes CallMethod read the result as a string.
                object val = string.Empty;
                L2CHelper.CallMethod("GetText_Localization", inputArr, ref val);

             return (string)val;
            }
            else
                return ID;
        }

        public void SetLanguage(string lang)
        {
            if (L2CHelper != null)
            {
                object[] inputArr = new object[1];
                inputArr[0] = lang;

                L2CHelper.CallMethod("SetLanguage", inputArr);
            }
        }


        public void InitScriptApp( string cmd )
        {
            if ( L2CHelper != null )
            {
                object[] inputArr = new object[1];
                inputArr[0] = cmd;

                L2CHelper.CallMethod( "InitScriptApp" , inputArr );
            }
        }


        //查找Lua对应某个表的每一行引用的数据
        public void GetItem(string section, int ID, ref object Value)
        {
            if (L2CHelper != null)
            {
                object[] inputArr = new object[2];
                inputArr[0] = section;
                inputArr[1] = ID;

                // Value's runtime type selects the result conversion, so it must be non-null.
                L2CHelper.CallMethod("GetItem", inputArr,ref Value);
            }
        }
    }
}
