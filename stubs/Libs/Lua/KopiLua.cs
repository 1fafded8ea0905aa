// Stand-in for KopiLua's Lua class (the parts called): lua_State, FOpenFunction, lua_isfunction, lua_istable; the state is KeraLua's native Lua 5.4.
using System;
using System.IO;
using System.Text;

namespace KopiLua
{
	/// <summary>Lua C API entry points; a lua_State wraps a native KeraLua state.</summary>
	public static class Lua
	{
		/// <summary>One Lua state.</summary>
		public class lua_State
		{
			internal readonly KeraLua.Lua L;

			internal lua_State(KeraLua.Lua l) { L = l; }
		}

		/// <summary>When set, opens the script files of DoFile, dofile and require.</summary>
		public static Func<string, Stream> FOpenFunction;

		public static bool lua_isfunction(lua_State L, int idx) { return L.L.IsFunction(idx); }

		public static bool lua_istable(lua_State L, int idx) { return L.L.IsTable(idx); }

		/// <summary>
		/// Lua strings hold bytes; as in KopiLua each byte is one char (Latin-1). A string with a
		/// char above 0xFF cannot be held that way and goes in as UTF-8.
		/// </summary>
		internal static void PushString(KeraLua.Lua L, string s)
		{
			bool wide = false;
			foreach (char c in s) wide |= c > 0xFF;
			L.PushBuffer((wide ? Encoding.UTF8 : Encoding.Latin1).GetBytes(s));
		}

		internal static string ToString(KeraLua.Lua L, int idx)
		{
			byte[] b = L.ToBuffer(idx, false);
			return b == null ? null : Encoding.Latin1.GetString(b);
		}
	}
}
