// Stand-in for LuaInterface's Lua and LuaException: a native Lua 5.4 VM (KeraLua) whose globals can hold .NET objects with callable public methods.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using Str = KopiLua.Lua;

namespace LuaInterface
{
	/// <summary>An error raised by Lua code.</summary>
	public class LuaException : Exception
	{
		public LuaException(string message) : base(message) { }
	}

	/// <summary>
	/// A Lua VM. Setting a global to a .NET object lets Lua call its public methods by name
	/// (obj:Method(...) or obj.Method(...)). Scripts are opened through KopiLua.Lua.FOpenFunction when set.
	/// </summary>
	public class Lua : IDisposable
	{
		const string NetObjects = "luaNet_objects";

		// Runs once per state: hooks require/dofile to Open and returns the __index of .NET objects.
		const string Glue = @"
local open, call, has = ...
table.insert(package.searchers, 2, function(name)
  local file = './' .. name:gsub('%.', '/') .. '.lua'
  local chunk, err = open(file)
  if chunk then return chunk, file end
  return '\n\t' .. err
end)
function dofile(file)
  local chunk, err = open(file)
  if not chunk then error(err, 2) end
  return chunk()
end
return function(obj, name)
  if not has(obj, name) then return nil end
  return function(...)
    local ok, r = call(obj, name, ...)
    if not ok then error(r, 2) end
    return r
  end
end";

		static readonly List<object> sObjects = new List<object>();
		static readonly LuaFunction sOpen = Open, sCall = Call, sHas = Has;

		public global::KopiLua.Lua.lua_State luaState;
		readonly KeraLua.Lua L;

		public Lua()
		{
			L = new KeraLua.Lua();
			luaState = new global::KopiLua.Lua.lua_State(L);
			L.NewMetaTable(NetObjects);
			L.PushString("__index");
			L.LoadString(Glue);
			L.PushCFunction(sOpen);
			L.PushCFunction(sCall);
			L.PushCFunction(sHas);
			L.Call(3, 1);
			L.SetTable(-3);
			L.Pop(1);
		}

		public object this[string name]
		{
			get
			{
				L.GetGlobal(name);
				object o = ToObject(L, -1);
				L.Pop(1);
				return o;
			}
			set
			{
				Push(L, value);
				L.SetGlobal(name);
			}
		}

		public void DoFile(string fileName)
		{
			int top = L.GetTop();
			Run(Load(L, fileName));
			L.SetTop(top);
		}

		public void DoString(string chunk)
		{
			int top = L.GetTop();
			Run(L.LoadBuffer(Encoding.UTF8.GetBytes(chunk), "chunk"));
			L.SetTop(top);
		}

		/// <summary>Makes the global luaName call methodName on target.</summary>
		internal void RegisterMethod(string luaName, object target, string methodName)
		{
			L.GetMetaTable(NetObjects);
			L.GetField(-1, "__index");
			Push(L, target);
			Str.PushString(L, methodName);
			L.Call(2, 1);
			L.SetGlobal(luaName);
			L.Pop(1);
		}

		public void Dispose()
		{
			L.Close();
		}

		void Run(LuaStatus status)
		{
			if (status == LuaStatus.OK) status = L.PCall(0, -1, 0);
			if (status == LuaStatus.OK) return;
			string message = Str.ToString(L, -1);
			L.Pop(1);
			throw new LuaException(message);
		}

		static LuaStatus Load(KeraLua.Lua L, string fileName)
		{
			if (global::KopiLua.Lua.FOpenFunction == null) return L.LoadFile(fileName);
			Stream s = global::KopiLua.Lua.FOpenFunction(fileName);
			if (s == null)
			{
				L.PushString("cannot open " + fileName);
				return LuaStatus.ErrRun;
			}
			var bytes = new MemoryStream();
			s.CopyTo(bytes);
			return L.LoadBuffer(bytes.ToArray(), "@" + fileName);
		}

		internal static int NetObjectId(KeraLua.Lua L, int idx)
		{
			if (!L.IsUserData(idx) || !L.GetMetaTable(idx)) return -1;
			L.GetMetaTable(NetObjects);
			bool ours = L.RawEqual(-1, -2);
			L.Pop(2);
			return ours ? Marshal.ReadInt32(L.ToUserData(idx)) : -1;
		}

		static void Push(KeraLua.Lua L, object o)
		{
			if (o == null) L.PushNil();
			else if (o is string) Str.PushString(L, (string)o);
			else if (o is bool) L.PushBoolean((bool)o);
			else if (o.GetType().IsPrimitive) L.PushNumber(Convert.ToDouble(o));
			else
			{
				sObjects.Add(o);
				Marshal.WriteInt32(L.NewUserData(4), sObjects.Count - 1);
				L.SetMetaTable(NetObjects);
			}
		}

		static object ToObject(KeraLua.Lua L, int idx)
		{
			switch (L.Type(idx))
			{
				case LuaType.Number: return L.ToNumber(idx);
				case LuaType.String: return Str.ToString(L, idx);
				case LuaType.Boolean: return L.ToBoolean(idx);
				case LuaType.UserData:
					int id = NetObjectId(L, idx);
					return id < 0 ? null : sObjects[id];
				default: return null;
			}
		}

		// open(file) -> chunk, or nil and the error.
		static int Open(IntPtr state)
		{
			var L = KeraLua.Lua.FromIntPtr(state);
			if (Load(L, Str.ToString(L, 1)) == LuaStatus.OK) return 1;
			L.PushNil();
			L.Insert(-2);
			return 2;
		}

		// has(obj, name) -> whether obj has a public method of that name.
		static int Has(IntPtr state)
		{
			var L = KeraLua.Lua.FromIntPtr(state);
			object target = ToObject(L, 1);
			string name = Str.ToString(L, 2);
			L.PushBoolean(target != null && Array.Exists(target.GetType().GetMethods(), m => m.Name == name));
			return 1;
		}

		// call(obj, name, [obj,] args...) -> true and the result, or false and the error message.
		static int Call(IntPtr state)
		{
			var L = KeraLua.Lua.FromIntPtr(state);
			object target = ToObject(L, 1);
			string name = Str.ToString(L, 2);
			int top = L.GetTop();
			int first = top >= 3 && L.RawEqual(1, 3) ? 4 : 3;
			try
			{
				MethodInfo[] all = Array.FindAll(target.GetType().GetMethods(), m => m.Name == name);
				MethodInfo method = Array.Find(all, m => m.GetParameters().Length == top - first + 1) ?? all[0];
				ParameterInfo[] ps = method.GetParameters();
				object[] args = new object[ps.Length];
				for (int i = 0; i < ps.Length; i++)
				{
					object v = first + i <= top ? ToObject(L, first + i) : null;
					Type t = ps[i].ParameterType;
					args[i] = v == null || t.IsInstanceOfType(v) ? v : Convert.ChangeType(v, t);
				}
				object result = method.Invoke(target, args);
				L.PushBoolean(true);
				Push(L, result);
			}
			catch (Exception e)
			{
				L.PushBoolean(false);
				Str.PushString(L, (e.InnerException ?? e).Message);
			}
			return 2;
		}
	}
}
