using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using AllStarProto;
using UnityEngine;
using Xunit;

/// <summary>
/// What the job tests share: a fresh engine world whose folders lie in a temp folder, with the
/// data that ships under LuaWidget, and the server stand-in on the ports the data names.
/// </summary>
public static class TestWorld
{
    public const int TcpPort = 9100, HttpPort = 9101;
    static Thread server;
    static readonly string root = Path.Combine(Path.GetTempPath(), "gameserver-test-" + Guid.NewGuid().ToString("N"));

    /// <summary>What the host puts into a prefab that a bundle hands out, by asset name; Begin keeps the character models.</summary>
    public static readonly Dictionary<string, Action<GameObject>> Prefabs = new Dictionary<string, Action<GameObject>>();

    /// <summary>What the host puts into a scene when it loads, by scene name; and the scenes loaded so far (Begin clears both).</summary>
    public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
    public static readonly List<string> Loaded = new List<string>();

    static TestWorld()
    {
        EngineLoop.LevelLoaded += name =>
        {
            Loaded.Add(name);
            Action fill;
            if (Scenes.TryGetValue(name, out fill))
                fill();
        };
        EngineLoop.AssetLoaded += (name, go) =>
        {
            Action<GameObject> fill;
            if (Prefabs.TryGetValue(name, out fill))
                fill(go);
        };
    }

    public static string Repo([CallerFilePath] string file = "")
    {
        return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));
    }

    /// <summary>
    /// A new start of the app: resets the engine with persistent and data folders in a new
    /// temp folder, StreamingAssets and Resources read from LuaWidget, no Singleton, loader or
    /// Lua VM left from an earlier test, and no link; returns the temp folder.
    /// </summary>
    public static string Begin()
    {
        foreach (Application.LogCallback log in s_Logs)
            Application.logMessageReceived -= log;
        s_Logs.Clear();
        string dir = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(dir, "Persistent"));
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Path.Combine(dir, "Data"));
        Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", Path.Combine(Repo(), "LuaWidget", "StreamingAssets"));
        Environment.SetEnvironmentVariable("UNITY_RESOURCES_PATH", Path.Combine(Repo(), "LuaWidget", "Resources"));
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
        Prefabs.Clear();
        Scenes.Clear();
        Loaded.Clear();
        foreach (string model in new[] { "female", "male", "starsinger", "minibody" })
            Prefabs[model] = Model;
        return dir;
    }

    static readonly List<Application.LogCallback> s_Logs = new List<Application.LogCallback>();

    /// <summary>The texts that the game logs from now until the next test's Begin.</summary>
    public static List<string> Logged()
    {
        var logged = new List<string>();
        Application.LogCallback log = (text, trace, type) => logged.Add(text);
        s_Logs.Add(log);
        Application.logMessageReceived += log;
        return logged;
    }

    /// <summary>
    /// The Loading and MiscSystem scenes and AR Upload's bundle scene (its screen, as far as its Start and exit
    /// button need) as the host fills them with what they hold in the game, and the prefabs their screens
    /// instantiate: the navigation bar with its three tabs.
    /// </summary>
    public static void GameScenes()
    {
        Scenes["Loading"] = () => Screen<LoadingUI>("LoadingUI")._Tips = new GameObject("Tips").AddComponent<UILabel>();
        Scenes["MiscSystem"] = () =>
        {
            new GameObject("Logic").AddComponent<MiscSystemLogic>();
            Screen<MiscSystemUI>("MiscSystemUI");
        };
        Scenes["aruploads"] = () =>
        {
            ARUploadUI upload = Screen<ARUploadUI>("ARUploadUI", "Scene");
            upload._ShareObj = Child(upload.gameObject, "Share");
            upload._UIInput = Child(upload.gameObject, "Input").AddComponent<UIInput>();
        };
        var bar = new GameObject("GlobalNavigation");
        bar.SetActive(false);
        GlobalNavigation nav = bar.AddComponent<GlobalNavigation>();
        bar.AddComponent<UIPanel>();
        nav._DownloadBtn = Tab(nav, "Download", "OnDownload");
        nav._UploadBtn = Tab(nav, "Upload", "OnUpload");
        nav._SetupBtn = Tab(nav, "Setup", "OnSetup");
        MonoSingleton<GlobalPrefabs>.Instance._GlobalNavigation = bar;
        MonoSingleton<UIWait>.Instance._Prefab = new GameObject("WaitPanel");
        // Prefabs are assets: not running, and a scene load does not remove them.
        UnityEngine.Object.DontDestroyOnLoad(bar);
        UnityEngine.Object.DontDestroyOnLoad(MonoSingleton<UIWait>.Instance._Prefab);
    }

    /// <summary>A tab button of the navigation bar: a toggle whose click calls the bar's handler.</summary>
    static UIButton Tab(GlobalNavigation nav, string name, string click)
    {
        GameObject go = Child(nav.gameObject, name);
        go.AddComponent<UIToggle>();
        UIButton button = go.AddComponent<UIButton>();
        button.onClick.Add(new EventDelegate(nav, click));
        return button;
    }

    /// <summary>A screen of type T under a UI root and panel, with the named frames, awake.</summary>
    public static T Screen<T>(string name, params string[] frames) where T : UIBase
    {
        var root = new GameObject("UIRoot");
        root.SetActive(false);
        root.AddComponent<UIRoot>();
        root.AddComponent<UIPanel>();
        var go = new GameObject(name);
        go.transform.parent = root.transform;
        foreach (string f in frames)
        {
            var frame = new GameObject(f);
            frame.transform.parent = go.transform;
            if (f == "LoginFrame") frame.AddComponent<ARLoginFrame>();
            else frame.AddComponent<UIFrameBase>();
        }
        T ui = go.AddComponent<T>();
        root.SetActive(true);
        return ui;
    }

    /// <summary>The Upgrade scene as the example opens it, with the AR login screen; waits for the update from the server stand-in.</summary>
    public static ARUpgradeUI Upgrade(out UpgradeUI upgrade)
    {
        StartServer();
        Program.LoadUpgradeScene();
        upgrade = UnityEngine.Object.FindObjectOfType<UpgradeUI>();
        ARUpgradeUI ui = Screen<ARUpgradeUI>("ARUpgradeUI", "LoginFrame");
        Assert.True(EngineLoop.RunUntil(() => AppMain.FilePrepareReady && MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>() != null, 3000));
        return ui;
    }

    /// <summary>
    /// The start as a user goes through it (GameScenes filled unless a test set its own): the Upgrade scene,
    /// the AR net button and the auto login against the server stand-in, up to AR Upload with its bundle scene.
    /// </summary>
    public static void LogIn()
    {
        if (!Scenes.ContainsKey("MiscSystem"))
            GameScenes();
        Upgrade(out _).OnNetEnter(true);
        Assert.True(EngineLoop.RunUntil(() => Loaded.Contains("aruploads"), 3000));
    }

    /// <summary>
    /// Starts the server stand-in once for the whole run, serving a copy of stubs/GameServer/files from a new temp folder.
    /// </summary>
    public static string StartServer()
    {
        if (server == null)
        {
            string files = Path.Combine(Repo(), "stubs", "GameServer", "files");
            foreach (string file in Directory.GetFiles(files, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(root, Path.GetRelativePath(files, file));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to, true);
            }
            server = new Thread(() => GameServer.Main(new[] { "--tcp", TcpPort.ToString(), "--http", HttpPort.ToString(), "--root", root }));
            server.IsBackground = true;
            server.Start();
            Thread.Sleep(300);
        }
        return root;
    }

    /// <summary>Links the command channel to the server stand-in, as GameConnector does.</summary>
    public static void Connect()
    {
        StartServer();
        Dial(TcpPort);
    }

    /// <summary>Links the command channel to a listener of the test; returns the test's end of the link.</summary>
    public static TcpClient Link()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            Dial(((IPEndPoint)listener.LocalEndpoint).Port);
            return listener.AcceptTcpClient();
        }
        finally
        {
            listener.Stop();
        }
    }

    static void Dial(int port)
    {
        TNManager.client.packectCallbackAction = Singleton<NetworkUtility>.Instance.NetworkCallbackAction;
        TNManager.client.Connect(new IPEndPoint(IPAddress.Loopback, port));
        Assert.True(EngineLoop.RunUntil(() => TNManager.isConnected, 1000));
    }

    /// <summary>A packet as the server sends it: total length, head length, head, body.</summary>
    public static byte[] Frame(string cmdname, object body)
    {
        byte[] bodyBytes = ProtoConfigHelper.Serialize(body);
        byte[] headBytes = ProtoConfigHelper.Serialize(new MsgHead { cmdname = cmdname, len = (uint)bodyBytes.Length });
        var frame = new MemoryStream();
        var w = new BinaryWriter(frame);
        w.Write(4 + 1 + headBytes.Length + bodyBytes.Length);
        w.Write((byte)headBytes.Length);
        w.Write(headBytes);
        w.Write(bodyBytes);
        return frame.ToArray();
    }

    /// <summary>Waits for the next request the client sends to a listener of the test; returns its command name.</summary>
    public static string NextCmdName(NetworkStream wire)
    {
        return NetworkUtility.UnpackHeaderPkg(NextPacket(wire)).cmdname;
    }

    /// <summary>Waits for the next whole packet on the wire; returns a reader over it, at its start.</summary>
    public static BinaryReader NextPacket(NetworkStream wire)
    {
        Assert.True(EngineLoop.RunUntil(() => wire.DataAvailable, 1000));
        var reader = new BinaryReader(wire);
        int total = reader.ReadInt32();
        var packet = new MemoryStream();
        new BinaryWriter(packet).Write(total);
        packet.Write(reader.ReadBytes(total - 4));
        Assert.Equal(total, packet.Length);
        packet.Position = 0;
        return new BinaryReader(packet);
    }

    /// <summary>A zip as the build packs configs and packages: name, text, name, text...</summary>
    public static byte[] Zip(params string[] namesAndTexts)
    {
        var bytes = new MemoryStream();
        using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(bytes))
        {
            zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
            for (int i = 0; i < namesAndTexts.Length; i += 2)
            {
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(namesAndTexts[i]));
                byte[] data = System.Text.Encoding.UTF8.GetBytes(namesAndTexts[i + 1]);
                zip.Write(data, 0, data.Length);
            }
        }
        return bytes.ToArray();
    }

    /// <summary>One shipped config zip unpacked as the start unpacks it.</summary>
    public static void Tables(string zip)
    {
        ZipLoader z = BaseLoader<ZipLoader>.Instance;
        bool done = false;
        z.StartCoroutine(z.DoingUnzip(AssetBundlePlatformPathManager.GetFullSaveZipConfigPathOnDevice(zip) + "/",
            File.ReadAllBytes(Application.streamingAssetsPath + "/Zip/Config/" + zip), d => done = true, null));
        Assert.True(EngineLoop.RunUntil(() => done, 600));
    }

    /// <summary>A new object named name under parent, as a scene holds it.</summary>
    public static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>A character object as the scenes hold it: avatar and controller members, loaded at run time.</summary>
    public static T Character<T>(Transform parent = null) where T : CharacterBehavior
    {
        GameObject go = new GameObject("Character");
        go.transform.parent = parent;
        go.AddComponent<CharacterAvatarBehavior>().mDynamicLoad = true;
        go.AddComponent<CharacterControllerBehavior>();
        return go.AddComponent<T>();
    }

    /// <summary>
    /// A character model as its prefab holds it: what the model loader and the character states use, an Animator,
    /// a Rigidbody, a CharacterMoveController, the head bone path and a skinned mesh named after the model, bound
    /// to Root_M (the outfit takes a part by name).
    /// </summary>
    public static void Model(GameObject go)
    {
        go.AddComponent<Animator>();
        go.AddComponent<Rigidbody>();
        go.AddComponent<CharacterMoveController>();
        Transform bone = go.transform;
        foreach (string name in "DeformationSystem/Root_M/BackA_M/Chest_M/Neck_M/Head_M".Split('/'))
            bone = Child(bone.gameObject, name).transform;
        var mesh = Child(go, go.name).AddComponent<SkinnedMeshRenderer>();
        mesh.rootBone = go.transform.Find("DeformationSystem/Root_M");
    }
}
