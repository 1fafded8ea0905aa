using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using AllStarProto;
using UnityEngine;
using Xunit;

/// <summary>The AR product jobs J8-J19: upload, scan, search, catalogue, theater, share, setup, bag, guide, tabs.</summary>
[Collection("EngineLoop")]
public class ArJobsTests
{
    /// <summary>Connects the command channel to the server stand-in and makes the runtime data.</summary>
    static void Online()
    {
        TestWorld.StartServer();
        Application.logMessageReceived += (a, b, c) => { if (c == LogType.Exception) Console.WriteLine("LOG " + a + b); }; //TMPDEBUG
        TNManager.client.Disconnect();
        // Commands keep their listeners: a fresh channel keeps earlier tests' screens out.
        typeof(Singleton<NetworkUtility>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        TNManager.client.packectCallbackAction = Singleton<NetworkUtility>.Instance.NetworkCallbackAction;
        TNManager.client.Connect(new IPEndPoint(IPAddress.Loopback, TestWorld.TcpPort));
        Assert.True(Wait(() => TNManager.isConnected));
        // The data the AR screens read; the others load config tables this file does not need.
        RuntimeDataManager data = MonoSingleton<RuntimeDataManager>.Instance;
        foreach (Type t in new[] { typeof(RuntimePlayerData), typeof(RuntimeBagsData), typeof(RuntimeSceneData), typeof(RuntimeARPackageData) })
            data.RuntimeDataDic[t] = (RuntimeDataBase)data.gameObject.AddComponent(t);
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._SigninPlayerRsp =
            new sSigninPlayerResp { player = new sPlayer { id = 7, name = "tom" } };
    }

    /// <summary>Runs frames until the condition holds or 5 s have passed (replies come in real time).</summary>
    static bool Wait(Func<bool> done)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < 5000)
        {
            EngineLoop.Step();
            System.Threading.Thread.Sleep(1);
        }
        return done();
    }

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    static T Child<T>(GameObject parent, string name) where T : Component
    {
        return Child(parent, name).AddComponent<T>();
    }

    /// <summary>The text of the toast on screen, or null.</summary>
    static string Toast()
    {
        return UnityEngine.Object.FindObjectsOfType<UILabel>().Where(l => l.name == "MessageLabel").Select(l => l.text).LastOrDefault(t => !string.IsNullOrEmpty(t));
    }

    /// <summary>A toast panel prefab like the one the 2D UI camera shows.</summary>
    static void Toasts()
    {
        var prefab = new GameObject("Message");
        Child<UILabel>(prefab, "MessageLabel");
        MonoSingleton<UIMessage>.Instance._Prefab = prefab;
        MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera = new GameObject("UICamera").AddComponent<Camera>();
        // The texts table comes with the config zip; without it every text shows as its key.
        var texts = (ASLocalization)RuntimeHelpers.GetUninitializedObject(typeof(ASLocalization));
        typeof(ASLocalization).GetField("_Key2StringDic", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(texts, new Dictionary<string, string>());
        typeof(Singleton<ASLocalization>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, texts);
    }

    /// <summary>
    /// An inactive screen root (UIRoot, UIPanel) holding a UI of type T with the named frames, and
    /// the shared navigation bar prefab; activate the returned root's object to wake it.
    /// </summary>
    static T Screen<T>(GameObject logic, params string[] frames) where T : UIBase
    {
        var bar = new GameObject("GlobalNavigation");
        GlobalNavigation nav = bar.AddComponent<GlobalNavigation>();
        bar.AddComponent<UIPanel>();
        nav._DownloadBtn = Child<UIButton>(bar, "Download");
        nav._UploadBtn = Child<UIButton>(bar, "Upload");
        nav._SetupBtn = Child<UIButton>(bar, "Setup");
        foreach (UIButton b in new[] { nav._DownloadBtn, nav._UploadBtn, nav._SetupBtn })
            b.gameObject.AddComponent<UIToggle>();
        MonoSingleton<GlobalPrefabs>.Instance._GlobalNavigation = bar;

        var root = new GameObject("UIRoot");
        root.SetActive(false);
        root.AddComponent<UIRoot>();
        root.AddComponent<UIPanel>();
        var ui = Child(root, typeof(T).Name);
        ui.AddComponent<UIFrameCollection>();
        foreach (string f in frames)
            Child<UIFrameBase>(ui, f);
        return ui.AddComponent<T>();
    }

    /// <summary>The AR Upload screen as the "aruploads" scenes hold it, woken and paired.</summary>
    static ARUploadUI UploadScreen()
    {
        var logic = new GameObject("Logic").AddComponent<MiscSystemLogic>();
        GameStateController.Instance.Logic_UI_Pair();
        ARUploadUI ui = Screen<ARUploadUI>(logic.gameObject, "Scene", "WaitingPreview", "Preview", "Name", "UploadProgress", "Result");
        GameObject go = ui.gameObject;
        ui._TakePhoto = Child(go, "TakePhoto");
        ui._UIInput = Child<UIInput>(go, "Input");
        ui._UITexture = Child<UITexture>(go, "Image");
        ui._ShareObj = Child(go, "Share");
        ui._PasswdNum = Child<UILabel>(go, "Code");
        ui._UINameInput = Child<UIInput>(go, "NameInput");
        ui.mMicroPhone = Child<MicroPhoneUI>(go, "MicroPhone");
        ui.mMicroPhone._TakeRecord = Child(go, "TakeRecord");
        ui.mMicroPhone._UIRecord = Child<UIButton>(go, "Record");
        new GameObject("metaioSDK").AddComponent<metaioSDK>();
        ui.transform.root.gameObject.SetActive(true);
        var system = new GameObject("aruploads");
        system.SetActive(false);
        logic.SetCurrentExercise(system.AddComponent<ARUploadSystem>());
        system.SetActive(true);
        EngineLoop.Step();
        return ui;
    }

    [Fact]
    public void J8_UploadSendsThePackage()
    {
        TestWorld.Begin();
        Online();
        AssetBundlePlatformPathManager._UploadUrl = "http://127.0.0.1:" + TestWorld.HttpPort + "/upload/template";
        ARUploadUI ui = UploadScreen();
        ui.OnSelect(new SceneConfig(5, "greeting", "Greeting", "Hello", "", "", "", "", 0));
        EngineLoop.RunFrames(2);
        Assert.Equal("Preview", ui.GetFrameCollection().GetCurrentShowName());

        ui.OnTakePhotoBtn();
        // The camera activity writes the picture and tells the game, as the Android host does.
        string temp = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice("temp/temp/");
        Directory.CreateDirectory(temp);
        File.WriteAllBytes(temp + "image.jpg", new Texture2D(2, 2).EncodeToPNG());
        MonoSingleton<AndroidPluginController>.Instance.SendMessage("OnChoosePhotoMessgae", "image.jpg");
        Assert.True(Wait(() => ui.GetFrameCollection().GetCurrentShowName() == "Name"));
        ui._UINameInput.value = "my card";
        ui.OnNameChange();
        ui.OnUpload();

        Assert.True(Wait(() => ui.GetFrameCollection().GetCurrentShowName() == "Result"));
        string dir = Path.Combine(TestWorld.StartServer(), "uploads", ui._PasswdNum.text);
        Assert.Equal(new[] { "ARShow.xml", "TrackingData_MarkerlessFast.xml", "image.jpg", "pkgname", "playid", "playname" },
            Array.ConvertAll(Directory.GetFiles(dir), Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        Assert.Equal("tomA0.zip", File.ReadAllText(Path.Combine(dir, "pkgname")));
        sRoleArInfo slot = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>()._CurrentBagsInfoDict[0];
        Assert.Equal(long.Parse(ui._PasswdNum.text), slot.pass);
        Assert.Equal("my card", slot.name);
    }

    [Fact]
    public void J15_FeedbackIsSentAndInputsCleared()
    {
        TestWorld.Begin();
        Online();
        Toasts();
        var frame = new GameObject("Opinion");
        frame.SetActive(false);
        var send = Child<UIButton>(frame, "Upload-BT");
        Child<UIButton>(frame, "Back-BT");
        var text = Child<UIInput>(Child(frame, "OpinionInput-Bg"), "Input");
        var contact = Child<UIInput>(Child(frame, "Contact-Bg"), "Input");
        frame.AddComponent<ArOpinionFrame>();
        frame.SetActive(true);
        EngineLoop.Step();

        send.SendMessage("OnClick");
        Assert.Equal("INPUT_FEEDBACK", Toast());
        text.value = "the camera is slow";
        contact.value = "tom@example.com";
        send.SendMessage("OnClick");
        Assert.True(Wait(() => text.value == ""));
        Assert.Equal("", contact.value);
        Assert.Equal("SEND_SUCCESS", Toast());
    }

    [Fact]
    public void J16_BagShowsSavedSlotsAndDeleteEmptiesOne()
    {
        TestWorld.Begin();
        Online();
        RuntimeBagsData bags = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>();
        int uploaded = 0;
        bags.UploadTitle(11, 5, 1, "one", () => uploaded++);
        Assert.True(Wait(() => uploaded == 1));
        bags.UploadTitle(22, 5, 2, "two", () => uploaded++);
        Assert.True(Wait(() => uploaded == 2));
        bags._CurrentBagsInfoDict.Clear();

        var template = new GameObject("BagItem").AddComponent<ARBagItem>();
        template._NameLabel = Child<UILabel>(template.gameObject, "Name");
        template._PassLabel = Child<UILabel>(template.gameObject, "Pass");
        var frameGo = new GameObject("Bag");
        frameGo.SetActive(false);
        var frame = frameGo.AddComponent<UIFrameARBag>();
        frame._Table = frameGo.AddComponent<UITable>();
        frame._Collection = Child<UIItemCollection>(frameGo, "Items");
        frame._Collection._Items = new List<UIItemBase>();
        frame._Collection._ItemsTemplate = template;
        frameGo.SetActive(true);
        EngineLoop.Step();
        bags.GetBagsInfoFormServer();
        try { MonoSingleton<RuntimeDataManager>.Instance.Update(); } catch (Exception e) { Console.WriteLine("LOG upd " + e); }
        Wait(() => false); foreach (var it in frame._Collection._Items) Console.WriteLine("LOG item " + ((ARBagItem)it).GetOrder() + " " + ((ARBagItem)it)._NameLabel.text + " " + (((ARBagItem)it)._NameLabel.transform.parent == it.transform)); Console.WriteLine("LOG dict " + string.Join(",", bags._CurrentBagsInfoDict.Keys) + " dirty " + bags.GetDirty() + " listeners " + ((Delegate)typeof(RuntimeDataManager).GetField("mUpdateCallbackEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MonoSingleton<RuntimeDataManager>.Instance))?.GetInvocationList().Length + " same " + (bags.gameObject == MonoSingleton<RuntimeDataManager>.Instance.gameObject) + " upd " + Time.frameCount + " live " + MonoSingleton<RuntimeDataManager>.Instance.isActiveAndEnabled + MonoSingleton<RuntimeDataManager>.Instance.gameObject.activeInHierarchy + MonoSingleton<RuntimeDataManager>.Instance.enabled + " started " + typeof(MonoBehaviour).GetField("m_Started", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MonoSingleton<RuntimeDataManager>.Instance) + typeof(MonoBehaviour).GetField("m_StartQueued", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MonoSingleton<RuntimeDataManager>.Instance)); //TMPDEBUG
        Assert.True(Wait(() => ((ARBagItem)frame._Collection.GetItem(2))._NameLabel.text == "two"));
        Assert.Equal("11", ((ARBagItem)frame._Collection.GetItem(1))._PassLabel.text);

        bool? deleted = null;
        bags.Delete(1, ok => deleted = ok);
        Assert.True(Wait(() => deleted != null));
        Assert.True(deleted);
        Assert.False(bags._CurrentBagsInfoDict.ContainsKey(1));
    }
}
