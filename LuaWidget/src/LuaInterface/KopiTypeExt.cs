/*
 * Looks up a type by name, asking the optional GetTypeEx hook only when System.Type.GetType finds
 * nothing.
 */
using System;
namespace LuaInterface
{
    public class KopiTypeExt
    {
        /// <summary>
        /// Null by default, which leaves Get with the plain runtime lookup.
        /// </summary>
        public static KopiTypeExt.GetType GetTypeEx = null;
        
        public delegate Type GetType(string typeName);
        
        public static Type Get(string typeName)
        {
            Type type = System.Type.GetType(typeName);
            if (type == null && GetTypeEx != null)
            {
                return GetTypeEx(typeName);
            }
            return type;
        }
    }
}
