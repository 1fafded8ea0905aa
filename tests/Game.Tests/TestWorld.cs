using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;

/// <summary>
/// What the job tests share: a fresh engine world whose folders lie in a temp folder, with the
/// data that ships under 003_LuaWidget, and the server stand-in on the ports the data names.
/// </summary>
public static class TestWorld
{
    public const int TcpPort = 9100, HttpPort = 9101;
    static Thread server;

    public static string Repo([CallerFilePath] string file = "")
    {
        return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));
    }

    /// <summary>
    /// A new start of the app: resets the engine with persistent, cache and data folders in a new
    /// temp folder, StreamingAssets and Resources read from 003_LuaWidget, no Singleton, loader or
    /// Lua VM left from an earlier test, and no link; returns the temp folder.
    /// </summary>
    public static string Begin()
    {
        string dir = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(dir, "Persistent"));
        Environment.SetEnvironmentVariable("UNITY_TEMPORARY_CACHE_PATH", Path.Combine(dir, "Cache"));
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Path.Combine(dir, "Data"));
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", Path.Combine(Repo(), "003_LuaWidget", "StreamingAssets"));
        Environment.SetEnvironmentVariable("UNITY_RESOURCES_PATH", Path.Combine(Repo(), "003_LuaWidget", "Resources"));
        EngineLoop.Reset();
        foreach (Type t in typeof(AppMain).Assembly.GetTypes())
        {
            if (t.ContainsGenericParameters)
                continue;
            typeof(Singleton<>).MakeGenericType(t).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            if (t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(BaseLoader<>))
            {
                t.BaseType.GetField("applicationIsQuitting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
                t.BaseType.GetField("_lock", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new object());
            }
        }
        TNManager.client.Disconnect();
        TNManager.client.tcp.onConnect = null;
        AppMain.FilePrepareReady = false;
        LuaWidget.ReadLua.frame = null;
        LuaWidget.ReadLua.L2C = null;
        AssetBundlePlatformPathManager.m_HttpServerIP = string.Empty;
        return dir;
    }

    /// <summary>
    /// Starts the server stand-in once for the whole run, serving files from a temp folder.
    /// </summary>
    public static string StartServer()
    {
        string root = Path.Combine(Path.GetTempPath(), "gameserver-test");
        if (server == null)
        {
            Directory.CreateDirectory(root);
            server = new Thread(() => GameServer.Main(new[] { "--tcp", TcpPort.ToString(), "--http", HttpPort.ToString(), "--root", root }));
            server.IsBackground = true;
            server.Start();
            Thread.Sleep(300);
        }
        return root;
    }

    /// <summary>A new object named name under parent, as a scene holds it.</summary>
    public static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }
}
