/*
 * Drives the app's start and sign-in paths through the engine loop frame by frame, then checks
 * scene loads, runtime data, saved prefs and device files. Each test resets the world with Begin
 * or TestWorld.Begin. It then registers scene builders in TestWorld.Scenes, so that a scene load
 * creates the logic objects and screens the flow expects. Map and Login(MapUI) chain these steps
 * into the logged-in Map scene and then the Login scene. Assertions on TestWorld.Loaded rely on
 * the exact order of scene loads. Dialog and UICamera2D must run before a flow opens a toast or a
 * choice dialog, since Shown finds the copy by its prefab name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using AllStarProto;
using UnityEngine;
using Xunit;

/// <summary>The start and sign-in jobs J1-J7: launcher, screen switch, config update, logins, offline mode, leaving.</summary>
public class StartupJobsTests
{
    /// <summary>A new start of the app with the game's first scenes as the host fills them.</summary>
    static void Begin()
    {
        TestWorld.Begin();
        // GameScenes registers the default scene builders after the reset, so tests replace single
        // entries in TestWorld.Scenes only after calling Begin.
        TestWorld.GameScenes();
    }

    /// <summary>
    /// The frames argument names the child frames of the screen, as Login passes Account, Register,
    /// RoleSelect and RoleCreate.
    /// </summary>
    static T Screen<T>(string name, params string[] frames) where T : UIBase
    {
        return TestWorld.Screen<T>(name, frames);
    }

    /// <summary>
    /// Runs the start up to the Upgrade scene and returns its AR screen; the plain Upgrade screen
    /// is discarded.
    /// </summary>
    static ARUpgradeUI Upgrade()
    {
        return TestWorld.Upgrade(out _);
    }

    static ARUpgradeUI Upgrade(out UpgradeUI upgrade)
    {
        return TestWorld.Upgrade(out upgrade);
    }

    /// <summary>
    /// Creates a new GameObject under parent, adds one component of type T and returns it, so a
    /// screen's fields can be filled with named children.
    /// </summary>
    static T Child<T>(Component parent, string name) where T : Component
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go.AddComponent<T>();
    }

    /// <summary>The Login scene: its logic with the preview character, and the account and role screens.</summary>
    static LoginUI Login()
    {
        // The Login scene is given a LoginLogic object whose child named Character carries both
        // the avatar and the character behaviour.
        Child<CharacterAvatarBehavior>(new GameObject("Logic").AddComponent<LoginLogic>(), "Character").gameObject.AddComponent<CharacterBehavior>();
        LoginUI ui = Screen<LoginUI>("LoginUI", "Account", "Register", "RoleSelect", "RoleCreate");
        // No prefab supplies the screen's fields, so each input, label, texture and button is
        // assigned here as a named child of the screen.
        ui._Account = Child<UIInput>(ui, "Account-Input");
        ui._Password = Child<UIInput>(ui, "Password-Input");
        ui._RegisterAccount = Child<UIInput>(ui, "RegisterAccount-Input");
        ui._RegisterPassword = Child<UIInput>(ui, "RegisterPassword-Input");
        ui._ChangeName = Child<UIInput>(ui, "Name-Input");
        ui._RoleName = Child<UILabel>(ui, "RoleName");
        ui._Icon = Child<UITexture>(ui, "Icon");
        ui.CreateNew = Child<UIButton>(ui, "CreateNew").gameObject;
        ui.EnterWorld = Child<UIButton>(ui, "EnterWorld").gameObject;
        ui.CreatePanelBcak = Child<UIButton>(ui, "Back").gameObject;
        return ui;
    }

    static RuntimePlayerData Player()
    {
        return MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>();
    }

    /// <summary>
    /// A logic type counts as reached once the state controller holds an instance of it; tests poll
    /// this each frame through EngineLoop.RunUntil.
    /// </summary>
    static bool Reached<T>() where T : BaseLogic
    {
        return GameStateController.Instance.GetLogicInstance<T>() != null;
    }

    static string DeviceZip(string path)
    {
        return AssetBundlePlatformPathManager.GetFullSaveZipPathOnDevice(path);
    }

    /// <summary>A dialog prefab as the 2D UI camera shows it: OK and Cancel buttons and a message label.</summary>
    internal static GameObject Dialog(string name)
    {
        var dialog = new GameObject(name);
        // Inactive, it serves only as the template; GameObject.Find in Shown sees only active
        // objects, so it finds only the instantiated copy ending in (Clone).
        dialog.SetActive(false);
        Child<UIButton>(dialog.transform, "OK");
        Child<UIButton>(dialog.transform, "Cancel");
        Child<UILabel>(dialog.transform, "MessageLabel");
        // Kept across scene loads, since dialogs are opened after scene switches such as Map to
        // Login.
        UnityEngine.Object.DontDestroyOnLoad(dialog);
        return dialog;
    }

    internal static void UICamera2D()
    {
        var go = new GameObject("UICamera");
        go.AddComponent<UICamera>();
        // The 2D UI camera is stored in CameraManager.mCurrent2DUICamera, where dialogs are shown;
        // Login(MapUI) sets a new one again after its scene switch.
        MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera = go.AddComponent<Camera>();
    }

    static string Shown(string prefab)
    {
        // Reads the MessageLabel text of the active copy of the given prefab; if no copy is
        // present, GameObject.Find returns null and this throws.
        return GameObject.Find(prefab + "(Clone)").transform.Find("MessageLabel").GetComponent<UILabel>().text;
    }

    /// <summary>Frames that also wait for the link and the loads, to show that nothing more happens.</summary>
    static void Idle(int frames)
    {
        // The condition is never true, so every given frame runs and the false result is ignored.
        EngineLoop.RunUntil(() => false, frames);
    }

    static void Reply(NetworkStream wire, string cmdname, object body)
    {
        // TestWorld.Frame builds the bytes of one message for the command name and body, and they
        // are written whole to the test's end of the link.
        byte[] frame = TestWorld.Frame(cmdname, body);
        wire.Write(frame, 0, frame.Length);
    }

    /// <summary>
    /// The start and the login up to AR Upload, its screen held by the MiscSystem scene, then its exit to the
    /// Map scene; returns the Map's screen.
    /// </summary>
    static MapUI Map()
    {
        Begin();
        // The aruploads builder is taken out and run inside the MiscSystem builder, so loading
        // MiscSystem builds the AR Upload screen as well.
        Action upload = TestWorld.Scenes["aruploads"];
        TestWorld.Scenes.Remove("aruploads");
        TestWorld.Scenes["MiscSystem"] = () =>
        {
            new GameObject("Logic").AddComponent<MiscSystemLogic>();
            upload();
        };
        MapUI map = null;
        // The Map builder stores the screen it creates in map, which is returned once MapLogic is
        // reached.
        TestWorld.Scenes["Map"] = () =>
        {
            new GameObject("Logic").AddComponent<MapLogic>();
            map = Screen<MapUI>("MapUI");
        };
        TestWorld.LogIn();
        // Leaving AR Upload starts the switch to Map, and up to 100 frames are allowed for
        // MapLogic to appear.
        UnityEngine.Object.FindObjectOfType<ARUploadUI>().OnExit();
        Assert.True(EngineLoop.RunUntil(() => Reached<MapLogic>(), 100));
        // The choice dialog and the camera are set after the Map load, ready for the confirmation
        // that OnQuit opens.
        MonoSingleton<UIMessageChoose>.Instance._Prefab = Dialog("Choose");
        UICamera2D();
        return map;
    }

    /// <summary>From the Map, quit and confirm: the Login scene, linked to the login server; returns its screen.</summary>
    internal static LoginUI Login(MapUI map)
    {
        LoginUI ui = null;
        // The builder stores the Login screen in ui when the Login scene loads.
        TestWorld.Scenes["Login"] = () => ui = Login();
        map.OnQuit();
        // Pressing OK on the quit confirmation starts the return to Login.
        GameObject.Find("Choose(Clone)").transform.Find("OK").gameObject.SendMessage("OnClick");
        // Waits for the login logic and also for LoginConnected as the connector's first state, so
        // the caller can send login commands at once.
        Assert.True(EngineLoop.RunUntil(() => Reached<LoginLogic>() && MonoSingleton<GameConnector>.Instance.mISM.GetCurrentFirstState() == "LoginConnected", 1000));
        UICamera2D();
        return ui;
    }

    [Fact]
    public void J1_LauncherButtonPicksTheNetworkAndLoadsUpgradeOnce()
    {
        Begin();
        var go = new GameObject("OuterNet");
        go.AddComponent<UIButton>();
        SwitchBtn btn = go.AddComponent<SwitchBtn>();
        // The button's flags pick the inner network and the local version; after the click they
        // show in GameStateController.IS_OUT_NET and AppMain.IsLocal.
        btn.IS_OUT_NET = false;
        btn.IS_LOCAL_VERSION = true;
        // A second launcher button, which the click is expected to disable.
        UIButton other = new GameObject("InnerNet").AddComponent<UIButton>();

        // A second click before the load takes effect (at the frame's end) loads nothing more.
        go.SendMessage("OnClick");
        go.SendMessage("OnClick");
        EngineLoop.Step();

        // Despite two clicks, Upgrade is loaded exactly once.
        Assert.Equal(new[] { "Upgrade" }, TestWorld.Loaded);
        Assert.False(GameStateController.IS_OUT_NET);
        Assert.True(AppMain.IsLocal);
        Assert.False(other.enabled);
        // These are static fields, so they are set back to the outer network and non-local mode
        // for later tests.
        GameStateController.IS_OUT_NET = true;
        AppMain.IsLocal = false;
    }

    [Fact]
    public void J2_SwitchShowsLoadingWithATipThenPairsTheTargetScreen()
    {
        MapUI map = Map();
        UILabel tip = null;
        // Appended to the Loading builder, so the tip label is captured when the Loading scene
        // builds.
        TestWorld.Scenes["Loading"] += () => tip = GameObject.FindObjectOfType<LoadingUI>()._Tips;

        map.OnYouSee();
        Assert.True(EngineLoop.RunUntil(() => Reached<MiscSystemLogic>(), 100));

        // Map leaves Loading, MiscSystem and aruploads as the first three loads; from index 3 come
        // the switch to Map and then the switch to MiscSystem, each preceded by Loading.
        Assert.Equal(new[] { "Loading", "Map", "Loading", "MiscSystem" }, TestWorld.Loaded.GetRange(3, 4));
        Assert.Equal("加载中……", tip.text);
        Assert.Equal("aruploads", MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneEventID);
        // With aruploads as SceneEventID, MiscSystem's logic holds the AR Upload screen as its UI.
        Assert.IsType<ARUploadUI>(GameStateController.Instance.GetLogicInstance<MiscSystemLogic>().GetUI<UIBase>());
    }

    [Fact]
    public void J3_FirstStartFetchesTheConfigAndTheIndexPackageFromTheServerBehindTheSpinner()
    {
        Begin();
        string server = TestWorld.StartServer();
        Program.LoadUpgradeScene();
        // One frame after loading Upgrade, the wait panel copy is shown while files are fetched.
        EngineLoop.Step();
        Assert.NotNull(GameObject.Find("WaitPanel(Clone)"));

        Assert.True(EngineLoop.RunUntil(() => AppMain.FilePrepareReady, 3000));

        Assert.Null(GameObject.Find("WaitPanel(Clone)"));
        Assert.Contains("加载中……", File.ReadAllText(DeviceZip("Config/XmlConfig/Tips_List.xml")));
        Assert.True(File.Exists(DeviceZip("Config/ProtoConfig/croles.bin")));
        // Equal hash dictionaries mean the device's version.xml records the same file hashes that
        // the server's version list holds.
        var served = new ZipVersionHelper();
        served.LoadVersionXmlString(File.ReadAllText(Path.Combine(server, "Zip/Config/version.xml")));
        var device = new ZipVersionHelper();
        device.LoadVersionXml(DeviceZip("Config/version.xml"));
        Assert.Equal(served.fileMd5Dic, device.fileMd5Dic);
        Assert.Equal("sample", Singleton<ARShowConfig>.Instance.GetIndexPkg()._ItemCollection[1]._Star);
        Assert.True(File.Exists(DeviceZip("IndexPkg/indexpkg/index1.jpg")));
    }

    [Fact]
    public void J3_ATableChangedOnTheServerReachesTheDeviceAtTheNextStart()
    {
        Begin();
        // Kept so that the second start can reuse the same device storage; after the second Begin
        // it is set again through the environment variable.
        string persistent = Application.persistentDataPath;
        string server = Path.Combine(TestWorld.StartServer(), "Zip/Config/");
        Upgrade();
        string croles = DeviceZip("Config/ProtoConfig/croles.bin");
        // An old write time marks croles.bin, which is expected unchanged after the second start
        // because its table did not change.
        File.SetLastWriteTimeUtc(croles, new DateTime(2000, 1, 1));
        var tables = new List<string>();
        // Builds name and content pairs for each XML table in the repo, with the tip text
        // replaced, as input for TestWorld.Zip.
        foreach (string file in Directory.GetFiles(Path.Combine(TestWorld.Repo(), "LuaWidget/Data/XmlConfig")))
        {
            tables.Add(Path.GetFileName(file));
            tables.Add(File.ReadAllText(file).Replace("加载中……", "新的提示"));
        }
        // The served archive and version list are kept and written back in finally, whatever the
        // outcome.
        byte[] zip = File.ReadAllBytes(server + "XmlConfig");
        string version = File.ReadAllText(server + "version.xml");
        try
        {
            File.WriteAllBytes(server + "XmlConfig", TestWorld.Zip(tables.ToArray()));
            var changed = new ZipVersionHelper();
            changed.LoadVersionXmlString(version);
            // Any hash that differs from the device's marks XmlConfig as changed, and the new list
            // is written over the served version.xml.
            changed.fileMd5Dic["XmlConfig"] = "changed";
            changed.GenVersionXml(server + "version.xml");

            Begin();
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", persistent);
            Upgrade();
        }
        finally
        {
            File.WriteAllBytes(server + "XmlConfig", zip);
            File.WriteAllText(server + "version.xml", version);
        }

        Assert.Contains("新的提示", File.ReadAllText(DeviceZip("Config/XmlConfig/Tips_List.xml")));
        Assert.Equal(new DateTime(2000, 1, 1), File.GetLastWriteTimeUtc(croles));
        // The device stores the served version list, so the changed hash appears in the XmlConfig
        // tag.
        Assert.Contains("<_XmlConfig_>changed</_XmlConfig_>", File.ReadAllText(DeviceZip("Config/version.xml")));
    }

    [Fact]
    public void J4_NetButtonSignsTheDeviceInAndOpensTheFirstScreen()
    {
        Begin();
        TestWorld.StartServer();
        ARUpgradeUI ui = Upgrade();

        // OnNetEnter(true) shows the LoginFrame frame at once, while the sign-in runs over the
        // following frames.
        ui.OnNetEnter(true);
        Assert.Equal("LoginFrame", ui.GetFrameCollection().GetCurrentShowName());
        Assert.True(EngineLoop.RunUntil(() => Reached<MiscSystemLogic>(), 3000));
        // AR Upload's own scene comes from its bundle, listed in the manifest that the server serves.
        Assert.True(EngineLoop.RunUntil(() => TestWorld.Loaded.Count == 3, 3000));

        Assert.Equal(new[] { "Loading", "MiscSystem", "aruploads" }, TestWorld.Loaded);
        // A hash other than the default shows that the manifest fetched from the server lists the
        // AR Upload bundle.
        Assert.NotEqual(new Hash128(), MonoSingleton<AssetBundleManager>.Instance.AssetBundleManifestObject.GetAssetBundleHash("miscsystem_scene/aruploads"));
        Assert.Equal("aruploads", MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneEventID);
        Assert.Equal("视视", Player().GetCurrentRole().name);
        Assert.Equal("http://127.0.0.1:9101/", AssetBundlePlatformPathManager.m_HttpServerIP);
        // The device's unique identifier is the account saved as the last one used.
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, PlayerPrefs.GetString("LastUserAccount"));
    }

    [Fact]
    public void J4_UpgradeScreensNetButtonLogsInAsTheARLoginFrameDoes()
    {
        Begin();
        UpgradeUI upgrade;
        Upgrade(out upgrade);

        // The plain Upgrade screen's net button leads through the same three loads.
        upgrade.OnPublicNetEnter();
        Assert.True(EngineLoop.RunUntil(() => TestWorld.Loaded.Contains("aruploads"), 3000));

        Assert.Equal(new[] { "Loading", "MiscSystem", "aruploads" }, TestWorld.Loaded);
        Assert.Equal("aruploads", MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneEventID);
    }

    [Fact]
    public void J4_NewerClientOnTheServerIsOfferedAndCancelInAVersion0BuildLogsIn()
    {
        Begin();
        string data = Path.Combine(TestWorld.StartServer(), "GameData.xml");
        string kept = File.ReadAllText(data);
        // The server's data file names a newer client than this build's version 0.
        File.WriteAllText(data, kept.Replace("<Client version=\"0\"", "<Client version=\"1\""));
        try
        {
            ARUpgradeUI ui = Upgrade();
            // The dialog prefab and the camera are set before entering, so the offer of the newer
            // client can be shown.
            MonoSingleton<UIMessageChoose>.Instance._Prefab = Dialog("Choose");
            UICamera2D();
            ui.OnNetEnter(true);
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("Choose(Clone)") != null, 1000));
            Assert.Equal("有新版本可供下载!", Shown("Choose"));
            // After ten more frames with the dialog unanswered, no account has been saved, so the
            // login waits on the answer.
            EngineLoop.RunFrames(10);
            Assert.Equal("", PlayerPrefs.GetString("LastUserAccount"));

            // Cancel goes on with the login in this build, which then reaches MiscSystem.
            GameObject.Find("Choose(Clone)").transform.Find("Cancel").gameObject.SendMessage("OnClick");
            Assert.True(EngineLoop.RunUntil(() => Reached<MiscSystemLogic>(), 3000));
        }
        finally
        {
            // The server data file is written back even if an assertion fails.
            File.WriteAllText(data, kept);
        }
    }

    [Fact]
    public void J4_TheServersHttpAddressesAreTakenAndOneThatIsNoUrlStopsTheLoginWithAToast()
    {
        Begin();
        // A full login first, to read the HTTP addresses that the test server hands out.
        TestWorld.LogIn();
        string http = "http://127.0.0.1:" + TestWorld.HttpPort + "/";
        Assert.Equal(http + "upload/template", AssetBundlePlatformPathManager._UploadUrl);
        Assert.Equal(http + "upload/video", AssetBundlePlatformPathManager._VideoUploadUrl);
        Assert.Equal(http, AssetBundlePlatformPathManager.m_HttpVideoPackageAddr);

        // Again from the start; the game server that the login names is a listener of the test.
        Begin();
        ARUpgradeUI ui = Upgrade();
        MonoSingleton<UIMessage>.Instance._Prefab = Dialog("Toast");
        UICamera2D();
        ui.OnNetEnter(true);
        // Once PreGaming is on the state machine, the game links to the test's own listener as its
        // game server.
        Assert.True(EngineLoop.RunUntil(() => MonoSingleton<GameConnector>.Instance.mISM.ContainsState("PreGaming"), 1000));
        using (TcpClient server = TestWorld.Link())
        {
            NetworkStream wire = server.GetStream();
            // One role built from the first available role config, returned in both sign-in
            // replies.
            var role = new sRole { id = 1, cid = Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig()[0].id, name = "r" };
            var player = new sSigninPlayerResp { player = new sPlayer { id = 1, name = "p" } };
            player.roles.Add(role);
            Assert.Equal("sSigninPlayerReq", TestWorld.NextCmdName(wire));
            Reply(wire, "sSigninPlayerResp", player);
            Assert.Equal("sSigninRoleReq", TestWorld.NextCmdName(wire));
            Reply(wire, "sSigninRoleResp", new sSigninRoleResp { role = role });
            // Any requests sent before the upload URL request are read and left unanswered.
            while (TestWorld.NextCmdName(wire) != "sGetHttpUploadUrlReq")
            {
            }
            // upLoadTemplate is the only address that is not an http URL, and the login answers it
            // with the toast.
            Reply(wire, "sGetHttpUploadUrlResp", new sGetHttpUploadUrlResp { shareVideoUpLoad = "http://a/", packageVideo = "http://a/", upLoadTemplate = "ftp://a/", assetBundle = "http://a/" });
            Assert.True(EngineLoop.RunUntil(() => GameObject.Find("Toast(Clone)") != null, 1000));
        }
        // Thirty idle frames show that no scene load follows the toast.
        Idle(30);

        Assert.Equal("HTTP INIT ERROR:01", Shown("Toast"));
        Assert.Empty(TestWorld.Loaded);
        // The HTTP server address taken by the first login stays in place.
        Assert.Equal(http, AssetBundlePlatformPathManager.m_HttpServerIP);
    }

    [Fact]
    public void J4_AnUploadMadeWhileTheLinkIsDownReconnectsAndEntersTheLastRoleAgain()
    {
        ARUploadUI ui = ArJobsTests.LogIn();
        ArJobsTests.Named(ui, "offline");
        sSigninPlayerResp again = null;
        // The listener stores the next player sign-in reply, which comes only after the
        // reconnection.
        Singleton<NetworkUtility>.Instance.GetCmd<LoginPlayerCmd>().RegisterListen((rsp, code) => again = rsp as sSigninPlayerResp);
        // Logged messages are collected so the end of the test can check that no refusal text
        // appeared.
        List<string> logged = TestWorld.Logged();
        // The link drops; the upload then cannot register its slot: the game returns to the name and reconnects, and the
        // server's sign-in names the role entered last, which the game enters again.
        TNManager.client.Disconnect();
        ui.OnUpload();
        Assert.True(EngineLoop.RunUntil(() => again != null, 3000));
        // After the failed upload, the AR screen is back on its Name frame.
        Assert.Equal("Name", ui.GetFrameCollection().GetCurrentShowName());
        // The reconnect's reply names the current role as the last one entered.
        Assert.Equal(Player().GetCurrentRole().id, again.player.lastRoleid);
        // Uploaded again, the slot is registered (its reply follows the role's on the link), and nothing was refused.
        ui.OnUpload();
        Assert.True(EngineLoop.RunUntil(() => ui.GetFrameCollection().GetCurrentShowName() == "Result", 3000));
        Assert.DoesNotContain("未知错误", logged);
    }

    [Fact]
    public void J5_AccountLoginInTheLoginSceneAfterTheAutoLoginEntersOnceWithTheAccountsRole()
    {
        LoginUI ui = Login(Map());

        // OnLoad signs in with the device account; the run waits until ten loads in all have been
        // recorded.
        ui.OnLoad();
        Assert.True(EngineLoop.RunUntil(() => TestWorld.Loaded.Count == 10, 3000));
        // A further 100 frames show that no second entry is made.
        Idle(100);

        // MiscSystem and aruploads appear only once after Login, so the game entered once.
        Assert.Equal(new[] { "Loading", "MiscSystem", "aruploads", "Loading", "Map", "Loading", "Login", "Loading", "MiscSystem", "aruploads" }, TestWorld.Loaded);
        Assert.Equal(Player().GetPlayerData().roles[0].id, Player().GetCurrentRole().id);
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, PlayerPrefs.GetString("LastUserAccount"));
    }

    [Fact]
    public void J5_RegisteringANewAccountCreatesItsFirstRoleAndEnters()
    {
        LoginUI ui = Login(Map());
        ui.OnShowRegisterPanel();
        // A new unique account name for each run, so registration never meets an existing account.
        ui._RegisterAccount.value = "new" + Guid.NewGuid().ToString("N");
        ui._RegisterPassword.value = "secret";

        ui.OnRegister();
        Assert.True(EngineLoop.RunUntil(() => Reached<MiscSystemLogic>(), 3000));

        // The new account's first role is created from the first available role config.
        Assert.Equal("视视", Player().GetCurrentRole().name);
        Assert.Equal(Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig()[0].id, Player().GetCurrentRole().cid);
        Assert.Equal(ui._RegisterAccount.value, PlayerPrefs.GetString("LastUserAccount"));
    }

    [Fact]
    public void J5_WrongPasswordIsRefusedWithTheServerErrorToast()
    {
        LoginUI ui = Login(Map());
        MonoSingleton<UIMessage>.Instance._Prefab = Dialog("Toast");
        // The earlier sign-in reply is kept to show that the refused login does not replace it.
        sSigninUserResp signedIn = Player()._SigninUserRsp;
        List<string> logs = TestWorld.Logged();

        // No screen signs in with a typed password (LoginUI.OnLoad sends the device account), so the sign-in
        // is sent as LoginUI sends it: an account registered with one password, signed in with another.
        string account = "new" + Guid.NewGuid().ToString("N");
        int registered = -1;
        // Registration is sent straight as a command, and the test waits for error code 0.
        Singleton<NetworkUtility>.Instance.GetCmd<RegisterCmd>().Send(account, "secret", (rsp, error) => registered = error);
        Assert.True(EngineLoop.RunUntil(() => registered == 0, 1000));
        // The login reply goes to the screen's own handler, as the screen routes it.
        Singleton<NetworkUtility>.Instance.GetCmd<LoginCmd>().Send(account, "wrong", ui.OnLoginReceive);
        Assert.True(EngineLoop.RunUntil(() => GameObject.Find("Toast(Clone)") != null, 1000));
        // The toast shows the localized server error text, while the server's message appears only
        // in the log.
        Assert.Equal(Singleton<ASLocalization>.Instance.GetString("SERVER_RETURN_ERROR"), Shown("Toast"));
        Assert.Equal("服务器返回错误", Shown("Toast"));
        Assert.Contains("账号或密码错误", logs);
        Assert.Same(signedIn, Player()._SigninUserRsp);
        Assert.True(Reached<LoginLogic>());
    }

    [Fact]
    public void J6_LocalModeListsTheConfigRolesAndEntersWithoutAServer()
    {
        Begin();
        UpgradeUI upgrade;
        Upgrade(out upgrade);
        LoginUI ui = null;
        // Stores the Login screen when OnLocalEnter loads the Login scene.
        TestWorld.Scenes["Login"] = () => ui = Login();

        upgrade.OnLocalEnter();
        Assert.True(EngineLoop.RunUntil(() => Reached<LoginLogic>(), 100));
        EngineLoop.Step();
        ui.OnLoad();
        Assert.Equal("RoleSelect", ui.GetFrameCollection().GetCurrentShowName());
        Assert.True(ui.EnterWorld.activeSelf);
        // Browsing shows each role's icon from its bundle, up to the last (StarSinger), which is entered.
        List<sCRole> roles = Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig();
        // OnLoad shows the first role and OnNextRole shows each later one; each icon must appear
        // within 10 frames, with the role name as the failure message.
        for (int i = 0; i < roles.Count; i++)
        {
            if (i > 0)
                ui.OnNextRole();
            Assert.True(EngineLoop.RunUntil(() => ui._Icon.mainTexture?.name == roles[i].icon, 10), roles[i].name);
        }
        // Once the wait sign goes, the role screen takes input again.
        Assert.True(EngineLoop.RunUntil(() => GameObject.Find("WaitPanel(Clone)") == null, 200));
        // Input is enabled again on the current logic before the role is entered.
        Assert.True(GameStateController.Instance.GetLogicInstance<BaseLogic>().GetEventEnable());
        ui.OnEnterGame();
        Assert.True(EngineLoop.RunUntil(() => Reached<MiscSystemLogic>(), 100));

        Assert.Equal(new[] { "Loading", "Login", "Loading", "MiscSystem" }, TestWorld.Loaded);
        // Local mode gives one role per config role and makes the last one shown current, with
        // 999999 gold and no link.
        Assert.Equal(roles.Count, Player().GetPlayerData().roles.Count);
        Assert.Equal(roles[^1].id, Player().GetCurrentRole().cid);
        Assert.Equal(999999, Player().GetCurrentRole().gold);
        Assert.False(TNManager.isConnected);
    }

    [Fact]
    public void J7_QuitOnTheMapAsksThenClearsTheRoleAndReturnsToTheAccountScreen()
    {
        MapUI map = Map();
        TestWorld.Scenes["Login"] = () => Login();
        Assert.NotNull(Player().GetCurrentRole());

        // The first OnQuit asks the quit question, and after Cancel the game stays in Map, checked
        // after three frames.
        map.OnQuit();
        Assert.Equal("确定要退出游戏吗?", Shown("Choose"));
        GameObject.Find("Choose(Clone)").transform.Find("Cancel").gameObject.SendMessage("OnClick");
        EngineLoop.RunFrames(3);
        Assert.True(Reached<MapLogic>());
        // The second OnQuit, answered with OK, leaves for Login and clears the current role.
        map.OnQuit();
        GameObject.Find("Choose(Clone)").transform.Find("OK").gameObject.SendMessage("OnClick");
        Assert.True(EngineLoop.RunUntil(() => Reached<LoginLogic>(), 100));

        Assert.Equal(new[] { "Loading", "MiscSystem", "aruploads", "Loading", "Map", "Loading", "Login" }, TestWorld.Loaded);
        Assert.Null(Player().GetCurrentRole());
        Assert.Null(GameObject.Find("Choose(Clone)"));
    }

    [Fact]
    public void J7_ChangeRoleInTheHallsSetupReachesTheLoginScene()
    {
        TestWorld.Begin();
        UIButton changeRole = null;
        // The hall's Setup frame holds the change role button.
        UIFrameSystems systems = Idol.ToHall(hall =>
        {
            UIFrameSetup setup = TestWorld.Child(hall, "Setup").AddComponent<UIFrameSetup>();
            changeRole = Child<UIButton>(setup, "ChangeRole");
            changeRole.onClick.Add(new EventDelegate(setup.OnChangeRole));
        });
        TestWorld.Scenes["Login"] = () => Login();

        // OnSetup shows the Setup frame, which makes the button active in the hierarchy.
        systems.OnSetup();
        Assert.True(changeRole.gameObject.activeInHierarchy);
        changeRole.gameObject.SendMessage("OnClick");
        Assert.True(EngineLoop.RunUntil(() => Reached<LoginLogic>(), 100));
        // Sixty more frames show the game stays in Login.
        Idle(60);

        Assert.True(Reached<LoginLogic>());
        // Only the last two loads are compared, since the loads before them come from reaching the
        // hall.
        Assert.Equal(new[] { "Loading", "Login" }, TestWorld.Loaded.GetRange(TestWorld.Loaded.Count - 2, 2));
        Idol.NoneThrown();
    }
}
