/*
 * Singleton that loads the SystemConfig script through LuaConfigApi in Awake and answers section
 * lookups by calling the global Lua functions GetSystemConfig and GetCommandID.
 */
using UnityEngine;


namespace LuaWidget
{
    public class LuaSystemConfigApi:Singleton<LuaSystemConfigApi>
	{
        private Lua2Cs L2CHelper;
        public LuaSystemConfigApi()
        {
            
        }

        void Awake()
        {
            // A failed load gives null, and the getters then leave Value untouched; otherwise
            // Value's runtime type picks the result conversion.
            L2CHelper = LuaConfigApi.Instance.GetLuaFile("SystemConfig");
        }


        public void GetSystemConfig(string section, ref object Value)
        {
            if (L2CHelper != null)
            {
                object[] inputArr = new object[1];
                inputArr[0] = section;

                L2CHelper.CallMethod("GetSystemConfig", inputArr, ref Value);
            }
        }

        public void GetCommandID(string section, ref object Value)
        {
            if (L2CHelper != null)
            {
                object[] inputArr = new object[1];
                inputArr[0] = section;

                L2CHelper.CallMethod("GetCommandID", inputArr, ref Value);
            }
        }
    }
}
