// Stand-in for the LuaFramework wrapper over LuaInterface with ULDebug, TwoParamAction and FileLoadInfo (may be the project's own Lua glue).
using System;
using System.IO;
using System.Reflection;

namespace LuaInterface
{
	public delegate void TwoParamAction(string message, string tag);

	/// <summary>Where the Lua layer logs.</summary>
	public static class ULDebug
	{
		public static TwoParamAction Log;
		public static Action<string> LogError;
	}

	/// <summary>A script file's bytes as opened by a loader.</summary>
	public class FileLoadInfo
	{
		public MemoryStream Stream;

		public FileLoadInfo(MemoryStream stream) { Stream = stream; }
	}

	/// <summary>Owns a Lua VM, binds API objects into it and runs scripts, logging Lua errors to ULDebug.LogError.</summary>
	public class LuaFramework
	{
		public Lua pLuaVM = new Lua();

		/// <summary>Makes each method tagged [LuaFunction("name")] a global Lua function of that name.</summary>
		public void BindLuaApiClass(object pLuaAPIClass)
		{
			foreach (MethodInfo m in pLuaAPIClass.GetType().GetMethods())
			{
				foreach (object a in m.GetCustomAttributes(false))
				{
					if (a.GetType().Name == "LuaFunctionAttribute")
						pLuaVM.RegisterMethod((string)a.GetType().GetMethod("getFuncName").Invoke(a, null), pLuaAPIClass, m.Name);
				}
			}
		}

		public void ExecuteFile(string luaFileName)
		{
			try
			{
				pLuaVM.DoFile(luaFileName);
			}
			catch (LuaException e)
			{
				if (ULDebug.LogError != null) ULDebug.LogError(e.Message);
			}
		}

		public void ExecuteString(string luaCommand)
		{
			try
			{
				pLuaVM.DoString(luaCommand);
			}
			catch (LuaException e)
			{
				if (ULDebug.LogError != null) ULDebug.LogError(e.Message);
			}
		}
	}
}
