// Stand-in for LuaInterface's Lua511.LuaDLL raw API and LuaTypes, handing each Lua 5.1 call on to KeraLua's native Lua 5.4.
using lua_State = KopiLua.Lua.lua_State;

namespace Lua511
{
	/// <summary>Lua value types (same numbers in 5.1 and 5.4).</summary>
	public enum LuaTypes
	{
		LUA_TNIL = 0,
		LUA_TBOOLEAN = 1,
		LUA_TNUMBER = 3,
		LUA_TSTRING = 4,
		LUA_TTABLE = 5,
		LUA_TFUNCTION = 6,
		LUA_TUSERDATA = 7
	}

	/// <summary>The Lua stack API.</summary>
	public static class LuaDLL
	{
		public static void lua_getglobal(lua_State L, string name) { L.L.GetGlobal(name); }

		public static int lua_gettop(lua_State L) { return L.L.GetTop(); }

		public static void lua_settop(lua_State L, int idx) { L.L.SetTop(idx); }

		public static void lua_pop(lua_State L, int n) { L.L.Pop(n); }

		public static int lua_next(lua_State L, int idx) { return L.L.Next(idx) ? 1 : 0; }

		public static int lua_pcall(lua_State L, int nargs, int nresults, int errfunc) { return (int)L.L.PCall(nargs, nresults, errfunc); }

		public static void lua_pushnil(lua_State L) { L.L.PushNil(); }

		public static void lua_pushboolean(lua_State L, bool value) { L.L.PushBoolean(value); }

		// Lua 5.1 numbers print without ".0" when whole; an integer keeps that in Lua 5.4.
		public static void lua_pushnumber(lua_State L, double value) { if (value == System.Math.Floor(value) && System.Math.Abs(value) < 1e15) L.L.PushInteger((long)value); else L.L.PushNumber(value); }

		public static void lua_pushstring(lua_State L, string value) { KopiLua.Lua.PushString(L.L, value); }

		public static LuaTypes lua_type(lua_State L, int idx) { return (LuaTypes)(int)L.L.Type(idx); }

		public static bool lua_toboolean(lua_State L, int idx) { return L.L.ToBoolean(idx); }

		public static double lua_tonumber(lua_State L, int idx) { return L.L.ToNumber(idx); }

		public static string lua_tostring(lua_State L, int idx) { return KopiLua.Lua.ToString(L.L, idx); }

		/// <summary>The id of the .NET object the userdata at idx stands for, or -1.</summary>
		public static int luanet_tonetobject(lua_State L, int idx) { return LuaInterface.Lua.NetObjectId(L.L, idx); }
	}
}
