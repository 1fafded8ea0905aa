/*
 * Bridges C# and a KopiLua interpreter. The constructor sends Lua's file opening to Unity
 * Resources, and LoadScript runs a script through DoFile. The CallMethod family looks up a global
 * Lua function, pushes C# arguments and calls it under lua_pcall. It then converts results by the
 * runtime type of the placeholder the caller passes in. ReadEntity walks a global table with
 * lua_next into nested dictionaries, and the GetFieldInfo and GetDataFromLua wrappers also
 * re-decode strings as UTF-8.
 */
using System;
using System.IO;
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;  

namespace LuaWidget
{
    public class Lua2Cs
    {
        /// <summary>
        /// Public so callers can set Lua globals through its indexer, as ReadLua does.
        /// </summary>
        public Lua Lua;
        /// <summary>
        /// Prefix for Resources lookups: "Init/Init" goes through DealFileName and is loaded as
        /// "LuaScript/Init".
        /// </summary>
        string TestPath = "LuaScript/";

       public Lua2Cs(Lua luaVM)
        {
            Lua = luaVM;
            // FOpenFunction is a static hook, so every new Lua2Cs redirects file opening for the
            // whole interpreter until DebugMode or another instance replaces it.
            KopiLua.Lua.FOpenFunction = LoadLuaFileFromResource;
        }

        public KopiLua.Lua.lua_State GetLuaState()
        {
            return Lua.luaState;
        }

        /// <summary>
        /// Reduces a path to its last segment without extension. Trace "./Init/Init.lua": the
        /// suffix goes, giving "./Init/Init"; the leading dot and slash go, giving "Init/Init"; the
        /// last-slash cut leaves "/Init"; the final step gives "Init". Names shorter than four
        /// characters make the first Substring throw.
        /// </summary>
        private string DealFileName(string filename)
        {
            if (filename.Substring(filename.Length-4,4)==".lua")
            {
                filename = filename.Substring(0, filename.Length - 4);
            }
            if (filename.StartsWith("."))
            {
                filename = filename.Substring(1);
            }
            if (filename.StartsWith("/"))
            {
                filename = filename.Substring(1);
            }
            int dotPos = filename.LastIndexOf('/');
            if ( dotPos >= 0)
            {
                filename =filename.Substring(dotPos);
            }
            // After the cut the name starts with "/", found at 0; with no slash IndexOf returns -1
            // and the +1 keeps the whole name.
            filename = filename.Substring(filename.IndexOf("/") + 1);
            return filename;
        }
        private Stream LoadLuaFileFromResource(string filename)
        {
            filename = DealFileName(filename);
            string fullpath = TestPath + filename;
            // Resources.Load takes a path without extension, which is why DealFileName strips
            // ".lua".
            TextAsset asset = Resources.Load<TextAsset>(fullpath);
            if (asset == null)
                return null;
            MemoryStream content = new MemoryStream(asset.bytes);
            return content;
            
        }//LoadLuaFileFromResource

        private Stream LoadLuaFile(string filename)
        {
            TextAsset asset = null;
            if (asset == null)
                return null;
          
            MemoryStream content = new MemoryStream(asset.bytes);
            return content;

        }

        /// <summary>
        /// true reinstalls the Resources loader set by the constructor; false installs LoadLuaFile.
        /// </summary>
        public void DebugMode( bool debug)
        {
            if (debug)
                KopiLua.Lua.FOpenFunction = LoadLuaFileFromResource;
            else
                KopiLua.Lua.FOpenFunction = LoadLuaFile;
        }
        public bool LoadScript(string file)
        {
            try
            {
                // Any exception from DoFile, including a Lua error, is logged to the Unity console
                // and reported as false rather than rethrown.
                Lua.DoFile(file);
            }
            catch (System.Exception ex)
            {
                UnityEngine.Debug.LogException(ex);
                return false;
            }

            return true;
        }

        void OnDestory()
        {
            Lua.Dispose();
        }

        /// <summary>
        /// Numbers come back as double, strings as string, booleans as bool; nil, tables,
        /// functions, userdata and any other type all give null.
        /// </summary>
        private object getObject(KopiLua.Lua.lua_State luaState, int index)
        {
            int val;
            Lua511.LuaTypes type = Lua511.LuaDLL.lua_type(luaState, index);

            switch (type)
            {
                case Lua511.LuaTypes.LUA_TNIL:
                    return null;

                case Lua511.LuaTypes.LUA_TNUMBER:
                    return Lua511.LuaDLL.lua_tonumber(luaState, index);

                case Lua511.LuaTypes.LUA_TSTRING:
                    return Lua511.LuaDLL.lua_tostring(luaState, index);

                case Lua511.LuaTypes.LUA_TBOOLEAN:
                    return Lua511.LuaDLL.lua_toboolean(luaState, index);

                case Lua511.LuaTypes.LUA_TTABLE:
                    return null;
                case Lua511.LuaTypes.LUA_TFUNCTION:
                    return null;

                case Lua511.LuaTypes.LUA_TUSERDATA:
                    val = Lua511.LuaDLL.luanet_tonetobject(luaState, index);

                    if (val != -1) {
                        return null;
                    }

                    return null;
                default:
                    break;
            }

            return null;
        }

        // A pcall or resume returned an error, so find the error message on the stack,
        // pop it off, and throw it as an exception
        private void ThrowExceptionFromError(int oldTop) {
            // The message is read while still on top; lua_settop then drops it and anything else
            // the failed call left, back to the caller's recorded height.
            object err = getObject(Lua.luaState, -1);
            Lua511.LuaDLL.lua_settop(Lua.luaState, oldTop);

            Exception ex = err as Exception;
            if (ex == null) {
                // The error isn't a Lua table or a CLR exception, so just
                // return it in an exception
                if (err == null)
                    err = "Unknown Lua Error";

                // A string message becomes the exception text; nil or any value getObject cannot
                // convert becomes "Unknown Lua Error".
                ex = new LuaException(err.ToString());
            }
            throw ex;
        }

        /// <summary>
        /// Calls a global Lua function and discards its results. InputValue and each element must
        /// be non-null, since GetType picks how an element is pushed; exact int, float, double,
        /// string and bool are handled, with int and float widened to a Lua number.
        /// </summary>
        public void CallMethod(string funcname, object[] InputValue)
        {
      
            Lua511.LuaDLL.lua_getglobal(Lua.luaState, funcname);
            

            if (KopiLua.Lua.lua_isfunction(Lua.luaState, -1))
            {
                foreach (object ob in InputValue)
                {
                    if (ob.GetType() == typeof(int))
                    {
                        Lua511.LuaDLL.lua_pushnumber(Lua.luaState, (int)ob);
                    }
                    else if (ob.GetType() == typeof(float))
                    {
                        Lua511.LuaDLL.lua_pushnumber(Lua.luaState, (float)ob);
                    }
                    else if (ob.GetType() == typeof(double))
                    {
                        Lua511.LuaDLL.lua_pushnumber(Lua.luaState, (double)ob);
                    }
                    else if (ob.GetType() == typeof(string))
                    {
                        Lua511.LuaDLL.lua_pushstring(Lua.luaState, (string)ob);
                    }
                    else if (ob.GetType() == typeof(bool))
                    {
                        Lua511.LuaDLL.lua_pushboolean(Lua.luaState, (bool)ob);
                    }
                }

                // Height before the function was pushed. Example: on an empty stack with two
                // arguments the top is 3, so oldTop is 3 - 2 - 1 = 0.
                int oldTop = Lua511.LuaDLL.lua_gettop(Lua.luaState) - InputValue.Length - 1;

                // lua_pcall pops the function and its arguments; with zero results requested the
                // stack ends at oldTop on success, and a nonzero status leaves an error value on
                // top.
                if (Lua511.LuaDLL.lua_pcall(Lua.luaState, InputValue.Length, 0, 0) == 0)///调用Lua函数 （参数输入个数，输出个数）
                {

                }
                else
                {
                    ThrowExceptionFromError(oldTop);
                }
            }
            else
            {
                // The non-function value is popped so the caller's stack is unchanged.
                Debug.LogError("funcname is not a function, " + funcname);
                Lua511.LuaDLL.lua_pop(Lua.luaState, 1);
                return;
            }



        }

        /// <summary>
        /// Keeps one result. OutputValue must be non-null: its runtime type picks the conversion,
        /// and int, float and double all receive the double from lua_tonumber, so callers convert
        /// afterwards. Other types leave it as passed. A non-function global is popped without
        /// logging and OutputValue stays as it was.
        /// </summary>
        public void CallMethod(string funcname, object[] InputValue, ref object OutputValue)
        {


            Lua511.LuaDLL.lua_getglobal(Lua.luaState, funcname);
            if (KopiLua.Lua.lua_isfunction(Lua.luaState, -1))
            {
                foreach (object ob in InputValue)
                {
                    if (ob.GetType() == typeof(int))
                    {
                        Lua511.LuaDLL.lua_pushnumber(Lua.luaState, (int)ob);
                    }
                    else if (ob.GetType() == typeof(float))
                    {
                        Lua511.LuaDLL.lua_pushnumber(Lua.luaState, (float)ob);
                    }
                    else if (ob.GetType() == typeof(double))
                    {
                        Lua511.LuaDLL.lua_pushnumber(Lua.luaState, (double)ob);
                    }
                    else if (ob.GetType() == typeof(string))
                    {
                        Lua511.LuaDLL.lua_pushstring(Lua.luaState, (string)ob);
                    }
                    else if (ob.GetType() == typeof(bool))
                    {
                        Lua511.LuaDLL.lua_pushboolean(Lua.luaState, (bool)ob);
                    }
                }

                int oldTop = Lua511.LuaDLL.lua_gettop(Lua.luaState) - InputValue.Length - 1;

                // Requesting one result makes Lua pad with nil or drop extras, so exactly one
                // value is on top for the conversion below.
                if (Lua511.LuaDLL.lua_pcall(Lua.luaState, InputValue.Length, 1, 0) == 0)///调用Lua函数 （参数输入个数，输出个数）
                {

                }
                else
                {
                    ThrowExceptionFromError(oldTop);
                }

                if (OutputValue.GetType() == typeof(int))
                {
                        OutputValue = Lua511.LuaDLL.lua_tonumber(Lua.luaState, -1);
                        
                }
                else if (OutputValue.GetType() == typeof(float))
                {
                        OutputValue = Lua511.LuaDLL.lua_tonumber(Lua.luaState, -1);
                        
                }
                else if (OutputValue.GetType() == typeof(double))
                {
                        OutputValue = Lua511.LuaDLL.lua_tonumber(Lua.luaState, -1);
                }
                else if (OutputValue.GetType() == typeof(string))
                {
                        OutputValue = Lua511.LuaDLL.lua_tostring(Lua.luaState, -1);
                }
                else if (OutputValue.GetType() == typeof(bool))
                {
                        OutputValue = Lua511.LuaDLL.lua_toboolean(Lua.luaState, -1);
                }
                Lua511.LuaDLL.lua_pop(Lua.luaState, 1);
            }
            else
            {
                Lua511.LuaDLL.lua_pop(Lua.luaState, 1);
            }
        }

        /// <summary>
        /// Requests OutputValue.Length results and converts each slot by the type already in it, so
        /// every slot must be non-null. With an empty array the call still runs and nothing is read
        /// or popped.
        /// </summary>
        public void CallMethodReturnArray(string funcname, object[] InputValue, ref object[] OutputValue)
        {
            Lua511.LuaDLL.lua_getglobal(Lua.luaState, funcname);
            if (KopiLua.Lua.lua_isfunction(Lua.luaState, -1))
            {
                foreach (object ob in InputValue)
                {
                    if (ob.GetType() == typeof(int))
                    {
                        Lua511.LuaDLL.lua_pushnumber(Lua.luaState, (int)ob);
                    }
                    else if (ob.GetType() == typeof(float))
                    {
                        Lua511.LuaDLL.lua_pushnumber(Lua.luaState, (float)ob);
                    }
                    else if (ob.GetType() == typeof(double))
                    {
                        Lua511.LuaDLL.lua_pushnumber(Lua.luaState, (double)ob);
                    }
                    else if (ob.GetType() == typeof(string))
                    {
                        Lua511.LuaDLL.lua_pushstring(Lua.luaState, (string)ob);
                    }
                    else if (ob.GetType() == typeof(bool))
                    {
                        Lua511.LuaDLL.lua_pushboolean(Lua.luaState, (bool)ob);
                    }
                }

                int oldTop = Lua511.LuaDLL.lua_gettop(Lua.luaState) - InputValue.Length - 1;

                if (Lua511.LuaDLL.lua_pcall(Lua.luaState, InputValue.Length, OutputValue.Length, 0) == 0)///调用Lua函数 （参数输入个数，输出个数）
                {

                }
                else
                {
                    ThrowExceptionFromError(oldTop);
                }
                // Results lie in call order with the last on top, so index -1 maps to the last
                // slot. With two slots, i = -1 fills slot 1 and i = -2 fills slot 0.
                for (int i = -1; i >= -OutputValue.Length; i--)
                {
                    int index = OutputValue.Length + i;
                    if (OutputValue[index].GetType() == typeof(int))
                    {
                        OutputValue[index] = Lua511.LuaDLL.lua_tonumber(Lua.luaState, i);
                    }
                    else if (OutputValue[index].GetType() == typeof(float))
                    {
                        OutputValue[index] = Lua511.LuaDLL.lua_tonumber(Lua.luaState, i);
                    }
                    else if (OutputValue[index].GetType() == typeof(double))
                    {
                        OutputValue[index] = Lua511.LuaDLL.lua_tonumber(Lua.luaState, i);
                    }
                    else if (OutputValue[index].GetType() == typeof(string))
                    {
                        OutputValue[index] = Lua511.LuaDLL.lua_tostring(Lua.luaState, i);
                    }
                    else if (OutputValue[index].GetType() == typeof(bool))
                    {
                        OutputValue[index] = Lua511.LuaDLL.lua_toboolean(Lua.luaState, i);
                    }
                }

                // One pop removes all requested results, returning the stack to its height before
                // the function was pushed.
                Lua511.LuaDLL.lua_pop(Lua.luaState, OutputValue.Length);
            }
            else
            {
                Lua511.LuaDLL.lua_pop(Lua.luaState, 1);
            }
        }//CallMethodReturnArray

        //unity5.5.0f3 要做utf8的转换 不知道为啥
        public static string  ToUTF8(ref string s)
        {
            // Keeps only the low byte of each char, treating the string as raw bytes, then decodes
            // them as UTF-8. Example: chars 0xC3 0xA9 become the single char é. Chars above 0xFF
            // lose their high byte.
            byte[] b = new byte[s.Length];
            for (int i = 0; i < s.Length;i++)
            {
                b[i] = (byte)s[i];
            }
            var b2 = System.Text.Encoding.UTF8.GetString(b);
            string result = b2;

            
            return result;
        }

        /// <summary>
        /// A missing or non-table global is popped and entity is left as it was; a table is read
        /// into entity and then popped.
        /// </summary>
        public void ReadEntity(string tablename, Dictionary<string, object> entity)
        {

            Lua511.LuaDLL.lua_getglobal(Lua.luaState, tablename);

        
            if (!KopiLua.Lua.lua_istable(Lua.luaState, -1))
            {
                Lua511.LuaDLL.lua_pop(Lua.luaState, 1);
                return;
            }

            ReadEntity(entity);
            Lua511.LuaDLL.lua_pop(Lua.luaState, 1);

        } //ReadEntity

       
        /// <summary>
        /// Expects the table on top. Starting from a pushed nil, each lua_next pops the key and
        /// pushes the next key and value, so every pair is visited once; the table then sits at -2.
        /// </summary>
        private void ReadEntity(Dictionary<string, object> entity)
        {
            Lua511.LuaDLL.lua_pushnil(Lua.luaState);
            int index = 0;
            while (Lua511.LuaDLL.lua_next(Lua.luaState, -2) != 0)//该函数的参数是索引，即指向表的索引
            {
                // 查出栈顶元素的数据类型
                Lua511.LuaTypes keyType = Lua511.LuaDLL.lua_type(Lua.luaState, -2);


                Lua511.LuaTypes itemType = Lua511.LuaDLL.lua_type(Lua.luaState, -1);


                string keyName;
                int keyValue;

                // String keys are kept after UTF-8 re-decoding; other keys are read as numbers and
                // truncated to int, so keys 3 and 3.7 both become "3" and the second Add throws
                // ArgumentException.
                if (keyType == Lua511.LuaTypes.LUA_TSTRING)
                {
                    keyName = Lua511.LuaDLL.lua_tostring(Lua.luaState, -2);
                    keyName = ToUTF8(ref keyName);
                }
                else
                {
                    keyName = index.ToString();

                    keyValue = (int)Lua511.LuaDLL.lua_tonumber(Lua.luaState, -2);
                    keyName = keyValue.ToString();
                    keyName = ToUTF8(ref keyName);
                }
                index++;

                // 处理栈顶的数值
                switch (itemType)
                {
             
                    // Numbers are stored as double and strings are re-decoded as UTF-8; other
                    // value types, such as functions, add nothing.
                    case Lua511.LuaTypes.LUA_TBOOLEAN:
                        bool flag = Lua511.LuaDLL.lua_toboolean(Lua.luaState, -1);
                        entity.Add(keyName, flag);
                        break;
                    case Lua511.LuaTypes.LUA_TNUMBER:
                        double b = Lua511.LuaDLL.lua_tonumber(Lua.luaState, -1);
                        entity.Add(keyName, b);
                        break;
                    case Lua511.LuaTypes.LUA_TSTRING:
                        string str = Lua511.LuaDLL.lua_tostring(Lua.luaState, -1);
                        str = ToUTF8(ref str);
                        entity.Add(keyName, str);
                        break;
                    // The nested table is already on top, as this method requires; the recursive
                    // loop ends with that table on top again, ready for the pop below.
                    case Lua511.LuaTypes.LUA_TTABLE:
                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        ReadEntity(dic);
                        entity.Add(keyName, dic);
                        break;
                    default:
                        break;
                }// 处理栈顶的数值
                //移除栈顶的数值但保留key给下一次使用,在这里如果不写入这句语句Lua.DoFile的时候就一直返回1  
                Lua511.LuaDLL.lua_pop(Lua.luaState, 1);

            }//while

        }//end ReadEntity


        /// <summary>
        /// Calls funName with (field, ID). Convert.ToInt32 rounds the double to nearest with halves
        /// to even, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public void GetFieldInfo(string field, int ID, ref int Value, string funName)
        {
            object[] inputArr = new object[2];
            inputArr[0] = field;
            inputArr[1] = ID;

            object val = new object();
            // The boxed int seed steers CallMethod to lua_tonumber.
            val = Value;
            CallMethod(funName, inputArr, ref val);
            Value = Convert.ToInt32(val);
        }
        public void GetFieldInfo(string field, int ID, ref float Value, string funName)
        {
            object[] inputArr = new object[2];
            inputArr[0] = field;
            inputArr[1] = ID;

            object val = new object();
            val = Value;
            CallMethod(funName, inputArr, ref val);
            Value = Convert.ToSingle(val);
        }
        /// <summary>
        /// Value must be non-null so the seed selects a string read; the result then gets the same
        /// byte-per-char UTF-8 decoding as ToUTF8.
        /// </summary>
        public void GetFieldInfo(string field, int ID, ref string Value, string funName)
        {
            object[] inputArr = new object[2];
            inputArr[0] = field;
            inputArr[1] = ID;

            object val = new object();
            val = Value;
            CallMethod(funName, inputArr, ref val);

            string str = val as string;
            byte[] bb = new byte[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                bb[i] = (byte)str[i];
            }
            string tt = System.Text.Encoding.UTF8.GetString(bb);
            Value = tt;
        }
        /// <summary>
        /// Calls GetDataFromLuaTable with (table, field, key), expecting a string and a flag.
        /// Returns true only when the flag converts to 1; Value gets the decoded string and must be
        /// non-null on entry.
        /// </summary>
        public bool GetDataFromLua(string table, string field, int key,  ref string Value)
        {
            object[] inputArr = new object[3];
            inputArr[0] = table;
            inputArr[1] = field;
            inputArr[ 2] = key;

            // Value makes slot 0 a string read, and the boxed 0 makes slot 1 a number read.
            object[] outputArr = { Value, 0 };
            CallMethodReturnArray("GetDataFromLuaTable", inputArr, ref outputArr);



            string str = outputArr[0] as string;
            byte[] bb = new byte[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                bb[i] = (byte)str[i];
            }
            string tt = System.Text.Encoding.UTF8.GetString(bb);
            Value = tt;

            if (Convert.ToInt32(outputArr[1])==1)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Calls GetDataFromDoubleTable with four arguments; the empty-string seed requests a
        /// string, and Convert.ToString turns a null result into an empty string.
        /// </summary>
        public void GetDataFromLua(string table, int index, int filed, string key, ref string Value)
        {
            object[] inputArr = new object[4];
            inputArr[0] = table;
            inputArr[1] = index;
            inputArr[2] = filed;
            inputArr[3] = key;
            object val = string.Empty;
            CallMethod("GetDataFromDoubleTable", inputArr, ref val);

            Value =Convert.ToString(val);
        }
    }                        
}
