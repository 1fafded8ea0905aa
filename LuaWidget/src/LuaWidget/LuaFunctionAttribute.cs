/*
 * Attribute holding a function name string set by the constructor and read through getFuncName;
 * LuaAPI and LuaNetwork tag methods with it.
 */
using System;

namespace LuaWidget
{
    public class LuaFunctionAttribute : Attribute
    {
        private string FunctionName;
        public LuaFunctionAttribute(string strFuncName)
        {
            FunctionName = strFuncName;
        }

        public string getFuncName()
        {
            return FunctionName;
        }
    }
}
