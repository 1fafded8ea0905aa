/*
 * Static owner of the Lua runtime. OpenLib creates the LuaFramework, wraps its VM in the shared
 * Lua2Cs and registers C# objects as Lua globals. LoadScript, ExecuteFile and ExecuteString then
 * run code through it. OpenLib must run first, because these methods dereference L2C or frame.
 */
using System;
using KopiLua;
using LuaWidget;
using LuaInterface;
using UnityEngine;
using AllStarProto;

namespace LuaWidget
{
    public static class ReadLua
    {
        public static Lua2Cs L2C = null;
        public static LuaFramework frame;
        public static Type Get(string typeName)
        {
            return Type.GetType(typeName);
        }

        public static void InitLuaEngine()
        {
            // The resolver is installed only once, so repeated OpenLib calls keep the first.
            if (KopiTypeExt.GetTypeEx == null)
            {
                KopiTypeExt.GetTypeEx = new KopiTypeExt.GetType(Get);
            }
        }




        /// <summary>
        /// 读取资源中的文件
        /// </summary>
       

        public static bool LoadScript(string file)
        {
           
            if (!L2C.LoadScript(file))
            {
                ATrace.LogError("ReadLua read file from :" + file + " error!");
                return false;
            }
            
            return true;
        }

        public static bool PreLoadAllScript()
        {
            bool bLoad=true;
            // Libraries are opened only when no framework exists yet, then Init/Init runs; a
            // failed load is logged, yet true is returned either way.
            if (frame==null)
            {
                OpenLib();
            }
            LuaConfigApi.Instance.GetLuaFile("Init/Init");

            return bLoad;
        }



        public static void OpenLib()
        {
            InitLuaEngine();

            frame = new LuaFramework();
            ULDebug.Log = new TwoParamAction( ATrace.Log);
            ULDebug.LogError = ATrace.LogError;
            // Creating Lua2Cs installs its Resources file hook, so scripts loaded afterwards
            // resolve under LuaScript/.
            L2C = new Lua2Cs(frame.pLuaVM);
            
            L2C.Lua["LuaNetwork"] = (LuaNetwork.Instance);
            
            
            UnityKopiLuaEx y = new UnityKopiLuaEx();
            L2C.Lua["UnityLuaEx"] = (y);
            L2C.Lua["enc"] = new Enc();
            
            libKopiLua n = new libKopiLua();
            L2C.Lua["libLuaApi"] = (n);
            
            BindLuaApiClass(n);

           

        }
        public static void BindLuaApiClass(object pLuaAPIClass)
        {
            frame.BindLuaApiClass(pLuaAPIClass);
        }

        public static void ExecuteFile(string luaFileName)
        {
            frame.ExecuteFile(luaFileName);
        }

        public static void ExecuteString(string luaCommand)
        {
            frame.ExecuteString(luaCommand);
        }
        
    }//End Class

}
