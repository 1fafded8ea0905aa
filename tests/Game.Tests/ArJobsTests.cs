using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using AllStarProto;
using UnityEngine;
using Xunit;

/// <summary>The AR product jobs J8-J19: upload, scan, search, catalogue, theater, share, setup, bag, guide, tabs.</summary>
public class ArJobsTests
{
    /// <summary>Connects the command channel to the server stand-in and makes the runtime data.</summary>
    static void Online()
    {
        TestWorld.Connect();
        // The data the AR screens read; the others load config tables this file does not need.
        RuntimeDataManager data = MonoSingleton<RuntimeDataManager>.Instance;
        foreach (Type t in new[] { typeof(RuntimePlayerData), typeof(RuntimeBagsData), typeof(RuntimeSceneData), typeof(RuntimeARPackageData) })
            data.RuntimeDataDic[t] = (RuntimeDataBase)data.gameObject.AddComponent(t);
        data.Get<RuntimePlayerData>()._SigninPlayerRsp = new sSigninPlayerResp { player = new sPlayer { id = 7, name = "tom" } };
        data.Get<RuntimePlayerData>()._SigninUserRsp = new sSigninUserResp { ip = "127.0.0.1", httpport = TestWorld.HttpPort };
        AssetBundlePlatformPathManager.m_HttpServerIP = "http://127.0.0.1:" + TestWorld.HttpPort + "/";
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
        return TestWorld.Child(parent, name);
    }

    static T Child<T>(GameObject parent, string name) where T : Component
    {
        return TestWorld.Child(parent, name).AddComponent<T>();
    }

    /// <summary>The text of the toast or question on screen, or null.</summary>
    static string Toast()
    {
        return UnityEngine.Object.FindObjectsOfType<UILabel>().Where(l => l.name == "MessageLabel").Select(l => l.text).LastOrDefault(t => !string.IsNullOrEmpty(t));
    }

    /// <summary>Toast and confirm panel prefabs like the ones the 2D UI camera shows.</summary>
    static void Toasts()
    {
        var choose = new GameObject("Choose");
        choose.SetActive(false);
        Child<UIButton>(choose, "OK");
        Child<UIButton>(choose, "Cancel");
        Child<UILabel>(choose, "MessageLabel");
        MonoSingleton<UIMessageChoose>.Instance._Prefab = choose;
        var prefab = new GameObject("Message");
        prefab.SetActive(false);
        Child<UILabel>(prefab, "MessageLabel");
        MonoSingleton<UIMessage>.Instance._Prefab = prefab;
        var camera = new GameObject("UICamera").AddComponent<Camera>();
        camera.orthographic = true;
        camera.gameObject.AddComponent<UICamera>();
        MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera = camera;
        // The texts table comes with the config zip; without it every text shows as its key.
        var texts = (ASLocalization)RuntimeHelpers.GetUninitializedObject(typeof(ASLocalization));
        typeof(ASLocalization).GetField("_Key2StringDic", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(texts, new Dictionary<string, string>());
        typeof(Singleton<ASLocalization>).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, texts);
    }

    /// <summary>
    /// An inactive screen root (UIRoot, UIPanel) holding a UI of type T with the named frames, and
    /// the shared navigation bar prefab; activate the returned root's object to wake it.
    /// </summary>
    static T Screen<T>(params string[] frames) where T : UIBase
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

    /// <summary>The theater container prefab the AR scenes hold (a free camera and a loading bar).</summary>
    static void TheaterPrefab()
    {
        var container = new GameObject("TheaterContainer");
        container.SetActive(false);
        var theater = container.AddComponent<TheaterContainer>();
        theater._NoARCamera = Child<Camera>(container, "NoARCamera");
        theater._LoadingController = Child<LoadingProgressController>(container, "Loading");
        MonoSingleton<TheaterManager>.Instance._ContainerPrefab = container;
    }

    /// <summary>The AR Upload screen as the "aruploads" scenes hold it, woken and paired.</summary>
    static ARUploadUI UploadScreen()
    {
        var logic = new GameObject("Logic").AddComponent<MiscSystemLogic>();
        GameStateController.Instance.Logic_UI_Pair();
        ARUploadUI ui = Screen<ARUploadUI>("Scene", "WaitingPreview", "Context", "Name", "UploadProgress", "Result");
        GameObject go = ui.gameObject;
        Child<UIFrameARScene>(go, "Preview");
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
        system.GetComponent<ARUploadSystem>().sceneNode = Child(system, "SceneNode").transform;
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
        var photo = new Texture2D(24, 16);
        for (int y = 0; y < 16; y++)
            for (int x = 0; x < 24; x++)
                photo.SetPixel(x, y, new Color(x / 24f, y / 16f, 0.5f));
        File.WriteAllBytes(temp + "image.jpg", photo.EncodeToJPG());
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
        Assert.Contains("Mode=\"greeting\"", File.ReadAllText(Path.Combine(dir, "ARShow.xml")));
        // Its image is the picked photo, as JPEG: its size and (within the loss of JPEG) its pixels.
        var image = new Texture2D(2, 2);
        Assert.True(image.LoadImage(File.ReadAllBytes(Path.Combine(dir, "image.jpg"))));
        Assert.Equal((24, 16), (image.width, image.height));
        Color[] sent = photo.GetPixels(), got = image.GetPixels();
        for (int i = 0; i < sent.Length; i++)
            Assert.InRange(Math.Abs(got[i].r - sent[i].r) + Math.Abs(got[i].g - sent[i].g) + Math.Abs(got[i].b - sent[i].b), 0f, 0.15f);
        // Its files are the package that its code opens (J10).
        using (var package = System.IO.Compression.ZipFile.OpenRead(Path.Combine(TestWorld.StartServer(), "pkgs", "user_7", "u" + ui._PasswdNum.text + ".zip")))
            Assert.Equal(new[] { "ARShow.xml", "TrackingData_MarkerlessFast.xml", "image.jpg" }, package.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal));
        sRoleArInfo slot = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>()._CurrentBagsInfoDict[0];
        Assert.Equal(long.Parse(ui._PasswdNum.text), slot.pass);
        Assert.Equal("my card", slot.name);
    }

    [Fact]
    public void J8_TemplateListShowsTheScenesHotFirstAndAPickPreviewsIt()
    {
        TestWorld.Begin();
        Online();
        TestWorld.Tables("XmlConfig");
        ARUploadUI ui = UploadScreen();
        var row = new GameObject("SceneRow").AddComponent<ARSceneListItem>();
        row._Grid = Child<UIGrid>(row.gameObject, "Grid");
        row._ItemTemplate = new GameObject("Scene");
        Child<UILabel>(row._ItemTemplate, "Title");
        GameObject listGo = Child(ui.gameObject, "SceneList");
        listGo.SetActive(false);
        ARSceneList list = listGo.AddComponent<ARSceneList>();
        list._Collection = Child<UIItemCollection>(listGo, "Rows");
        list._Collection._Items = new List<UIItemBase>();
        list._Collection._ItemsTemplate = row;
        listGo.SetActive(true);
        EngineLoop.Step();

        Func<int, GameObject[]> scenes = r =>
        {
            Transform grid = ((ARSceneListItem)list._Collection.GetItem(r))._Grid.transform;
            return Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).gameObject).ToArray();
        };
        Assert.Equal(2, list._Collection.GetCount());
        Assert.Equal(new[] { "生日", "问候" }, scenes(0).Select(s => s.GetComponentInChildren<UILabel>().text));
        Assert.Equal(new[] { "唱歌" }, scenes(1).Select(s => s.GetComponentInChildren<UILabel>().text));
        scenes(1)[0].SendMessage("OnClick");
        EngineLoop.RunFrames(2);
        Assert.Equal("singing", ui._currentConfig.name);
        Assert.Equal("Preview", ui.GetFrameCollection().GetCurrentShowName());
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
        template._Button = template.gameObject.AddComponent<UIButton>();
        template._DeleteBtn = Child<UIButton>(template.gameObject, "Delete");
        template._NewBtn = Child(template.gameObject, "New");
        template._NewBtn.AddComponent<UIButton>();
        template._NewBtn.AddComponent<OpenArUpload>().item = template;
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
        Assert.True(Wait(() => ((ARBagItem)frame._Collection.GetItem(2))._NameLabel.text == "two"));
        Assert.Equal("11", ((ARBagItem)frame._Collection.GetItem(1))._PassLabel.text);

        ARBagItem one = (ARBagItem)frame._Collection.GetItem(1);
        Assert.False(one._NewBtn.activeSelf);
        one._DeleteBtn.SendMessage("OnClick");
        Assert.True(Wait(() => one._NameLabel.text == ""));
        Assert.False(bags._CurrentBagsInfoDict.ContainsKey(1));
        Assert.False(one._DeleteBtn.gameObject.activeSelf);
        Assert.Equal("two", ((ARBagItem)frame._Collection.GetItem(2))._NameLabel.text);
        one._NewBtn.SendMessage("OnClick");
        Assert.Equal(1, OpenArUpload.order);
    }

    /// <summary>The AR Setup screen as the "arsetup" scenes hold it, woken and paired.</summary>
    static ArSetupUi SetupScreen(Action<GameObject> frames = null)
    {
        var logic = new GameObject("Logic").AddComponent<MiscSystemLogic>();
        GameStateController.Instance.Logic_UI_Pair();
        ArSetupUi ui = Screen<ArSetupUi>("FAQ", "Opinion");
        GameObject main = Child(ui.gameObject, "Main");
        foreach (string label in new[] { "UID-label", "Version-label", "MB-label" })
            Child<UILabel>(main, label);
        foreach (string button in new[] { "Cache-BT", "FAQ-BT", "Opinion-BT" })
            Child<UIButton>(main, button);
        main.AddComponent<ArSetupMainFrame>();
        if (frames != null)
            frames(ui.gameObject);
        ui.GetComponent<UIFrameCollection>()._DefaultShowFrame = "Main";
        ui.transform.root.gameObject.SetActive(true);
        GameStateController.Instance.Logic_UI_Pair();
        EngineLoop.Step();
        return ui;
    }

    static UILabel Label(string name)
    {
        return GameObject.Find(name).GetComponent<UILabel>();
    }

    [Fact]
    public void J14_SetupShowsAccountAndClearsTheCache()
    {
        TestWorld.Begin();
        Online();
        Toasts();
        var wait = new GameObject("Wait");
        wait.SetActive(false);
        MonoSingleton<UIWait>.Instance._Prefab = wait;
        string cached = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice("star1/pkg1/");
        Directory.CreateDirectory(cached);
        File.WriteAllBytes(cached + "a.jpg", new byte[1048576]);
        ArSetupUi ui = SetupScreen();

        Assert.Equal("7", Label("UID-label").text);
        Assert.Equal("1.00MB", Label("MB-label").text);
        GameObject.Find("Cache-BT").SendMessage("OnClick");
        GameObject.Find("OK").SendMessage("OnClick");
        // The spinner stays until the bundle manifest is loaded.
        Assert.True(EngineLoop.RunUntil(() => Label("MB-label").text == "0.00MB", 300));
        Assert.False(Directory.Exists(cached));
        GameObject.Find("FAQ-BT").SendMessage("OnClick");
        Assert.Equal("FAQ", ui.GetFrameCollection().GetCurrentShowName());
    }

    [Fact]
    public void J19_TabsMarkTheScreenAndSwitch()
    {
        TestWorld.Begin();
        Online();
        SetupScreen();
        GlobalNavigation bar = UnityEngine.Object.FindObjectsOfType<GlobalNavigation>().Single(b => b.transform.parent != null);
        UIButton setup = bar._SetupBtn, download = bar._DownloadBtn;
        download.onClick.Add(new EventDelegate(bar, "OnDownload"));
        Assert.True(setup.GetComponent<UIToggle>().value);
        Assert.False(setup.enabled);
        Assert.False(download.GetComponent<UIToggle>().value);

        download.SendMessage("OnClick");
        Assert.Equal("arshows", MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneEventID);
        EngineLoop.Step();
        Assert.Equal("Loading", Application.loadedLevelName);
    }

    /// <summary>
    /// Uploads a package to the server stand-in as UploadDataTool's form sends it (player 7 "tom": ARShow.xml,
    /// tracking data, image); returns its code.
    /// </summary>
    internal static string UploadPackage()
    {
        TestWorld.StartServer();
        var form = new WWWForm();
        form.AddField("playname", "tom");
        form.AddField("playid", "7");
        form.AddField("pkgname", "tomA0.zip");
        foreach (string name in new[] { "ARShow.xml", "TrackingData_MarkerlessFast.xml", "image.jpg" })
            form.AddBinaryData(name, System.Text.Encoding.UTF8.GetBytes(name == "ARShow.xml" ? "<ARShow_starlistexs><ARShow_starlistex ID=\"1\" Index=\"1\" Name=\"Hello\" Image=\"image\" Mode=\"greeting\" IsUser=\"1\"/></ARShow_starlistexs>" : name));
        var upload = new WWW("http://127.0.0.1:" + TestWorld.HttpPort + "/upload/template", form);
        Assert.True(EngineLoop.RunUntil(() => upload.isDone, 1000));
        return ((Hashtable)MiniJSON.jsonDecode(upload.text))["package_id"].ToString();
    }

    /// <summary>The MD5 of the package zip that the server stand-in made of an upload.</summary>
    static string PackageMd5(string code)
    {
        byte[] zip = File.ReadAllBytes(Path.Combine(TestWorld.StartServer(), "pkgs", "user_7", "u" + code + ".zip"));
        return Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(zip));
    }

    [Fact]
    public void J10_SearchByCodeDownloadsAndUnpacksThePackage()
    {
        TestWorld.Begin();
        Online();
        TestWorld.Prefabs["greeting"] = go => go.AddComponent<TheaterBase>();
        string code = UploadPackage();
        var frameGo = new GameObject("ARIndexPkgFrame");
        var frame = frameGo.AddComponent<ARIndexPkgFrame>();
        frame._SearchInput = Child<UIInput>(frameGo, "Search");
        frame._PkgItem = Child<ARListItem>(frameGo, "Item");
        EngineLoop.Step();

        frame._SearchInput.value = code;
        frame.OnSearch();
        RuntimeARPackageData packages = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        Assert.True(Wait(() => packages.GetCurrentLocalVersionFile("user_7").GetFileMd5("u" + code) == PackageMd5(code)));
        Assert.Equal(code, Singleton<ARBagsMgr>.Instance._CurSearchID);
        Assert.Equal("tomA0.zip", ((sAllStarArZip)frame._PkgItem.GetData()).name);
        Assert.True(File.Exists(AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice("user_7/u" + code + "/ARShow.xml")));

        // A code that no upload has is refused.
        Toasts();
        frame._SearchInput.value = "9" + code;
        frame.OnSearch();
        Assert.True(Wait(() => Toast() == "NO_PACKAGE_EXSIT"));
    }

    [Fact]
    public void J17_WonCouponIsListedAndUsedUp()
    {
        TestWorld.Begin();
        Online();
        Toasts();
        var award = new GameObject("Award");
        award.SetActive(false);
        var node = award.AddComponent<ReactionTNodeDoSaveRendererTexture>();
        node._RandomTexture = award.AddComponent<RandomTextureOnEnable>();
        node._RandomTexture._TextureName = new List<string> { "coupon1" };
        node._RandomTexture._TextureList = new List<Texture2D> { new Texture2D(4, 4) };
        node._RandomTexture._Renderer = award.AddComponent<MeshRenderer>();
        node._RandomTexture._Renderer.sharedMaterial = new Material((Shader)null);
        award.SetActive(true);
        node.DoReaction();
        EngineLoop.Step();
        Assert.Equal("SAVE_AWARD_TO_LOCAL_SUCC", Toast());

        ArDiscountFrame list = null;
        GameObject none = null;
        ArSetupUi ui = SetupScreen(screen =>
        {
            var template = new GameObject("Coupon").AddComponent<ArDiscountItem>();
            template._DisTex = Child<UITexture>(template.gameObject, "Tex");
            list = Child<ArDiscountFrame>(screen, "Discount");
            list._Collection = Child<UIItemCollection>(list.gameObject, "Items");
            list._Collection._Items = new List<UIItemBase>();
            list._Collection._ItemsTemplate = template;
            none = list._NODiscountShowObj = Child(list.gameObject, "None");
            var view = Child<ArDiscountViewFrame>(screen, "DiscountView");
            Child<UIButton>(view.gameObject, "BtnUse");
            view._DisTex = Child<UITexture>(view.gameObject, "Tex");
            view._DisTex.mainTexture = new Texture2D(4, 4);
        });
        ui.GetFrameCollection().Show("Discount");
        Assert.True(Wait(() => list.dataSource.Count == 1));
        Assert.False(none.activeSelf);

        list.GetComponentsInChildren<ArDiscountItem>().Single().OnClickItem(null);
        EngineLoop.Step();
        GameObject.Find("BtnUse").SendMessage("OnClick");
        GameObject.Find("OK").SendMessage("OnClick");
        Assert.True(Wait(() => Toast() == "DISCOUNT_SUCCESS"));
        Assert.True(Wait(() => none.activeSelf));
        Assert.Empty(list.dataSource);
    }

    [Fact]
    public void J18_GuideShowsStepsInOrderAndRemembersThem()
    {
        var steps = new ARGuideStep[3];
        // The scenes of a switch to AR Upload as the host fills them: Loading, the logic scene with its screen
        // holding the guide's steps, then the bundle scene with the upload system.
        Action<string> fill = name =>
        {
            if (name == "Loading")
                Screen<LoadingUI>().transform.root.gameObject.SetActive(true);
            if (name == "aruploads")
                new GameObject("aruploads").AddComponent<ARUploadSystem>();
            if (name != "MiscSystem")
                return;
            new GameObject("Logic").AddComponent<MiscSystemLogic>();
            MiscSystemUI ui = Screen<MiscSystemUI>();
            for (int i = 1; i <= 2; i++)
            {
                GameObject step = Child(ui.gameObject, "Step" + i);
                step.SetActive(false);
                steps[i] = step.AddComponent<ARGuideStep>();
                steps[i]._Index = steps[i]._ReturnIndex = i;
            }
            ui.transform.root.gameObject.SetActive(true);
        };
        var errors = new List<string>();
        Application.LogCallback log = (text, trace, type) => { if (type == LogType.Exception) errors.Add(text); };
        EngineLoop.LevelLoaded += fill;
        Application.logMessageReceived += log;
        try
        {
            TestWorld.Begin();
            Online();
            SetupScreen();
            GlobalNavigation bar = UnityEngine.Object.FindObjectsOfType<GlobalNavigation>().Single(b => b.transform.parent != null);
            bar._UploadBtn.onClick.Add(new EventDelegate(bar, "OnUpload"));
            bar._UploadBtn.SendMessage("OnClick");
            Assert.True(Wait(() => steps[1] != null && steps[1].gameObject.activeSelf));
        }
        finally
        {
            EngineLoop.LevelLoaded -= fill;
            Application.logMessageReceived -= log;
        }

        Assert.Empty(errors);
        Assert.Null(UnityEngine.Object.FindObjectOfType<LoadingUI>());
        Assert.False(steps[2].gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("ARGuideSystem"));
        steps[1].NextStep();
        Assert.False(steps[1].gameObject.activeSelf);
        Assert.True(steps[2].gameObject.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("ARGuideSystem"));
    }

    /// <summary>The AR Show screen and exercise as the "arshows" scenes hold them, woken and paired.</summary>
    static ARShowExercise ShowScreen()
    {
        var logic = new GameObject("Logic").AddComponent<GameLogic>();
        GameStateController.Instance.Logic_UI_Pair();
        ARShowUI ui = Screen<ARShowUI>();
        var index = Child<ARIndexPkgFrame>(ui.gameObject, "ARIndexPkgFrame");
        index._SearchInput = Child<UIInput>(index.gameObject, "Search");
        index._PkgItem = Child<ARListItem>(index.gameObject, "Item");
        var ar = Child<ARShowARFrame>(ui.gameObject, "AR");
        ar._TargetTexture = Child<UITexture>(ar.gameObject, "Target");
        ar._PkgName = Child<UILabel>(ar.gameObject, "PkgName");
        ar._TargetLabel = Child<UILabel>(ar.gameObject, "TargetLabel");
        GameObject save = Child(ar.gameObject, "Save");
        Child(save, "Close");
        Child(save, "SaveLocal");
        Child<BoxCollider>(save, "Pic");
        ui.transform.root.gameObject.SetActive(true);

        var sdk = new GameObject("metaioSDK").AddComponent<metaioSDK>();
        var tracker = new GameObject("Tracker");
        tracker.SetActive(false);
        tracker.AddComponent<metaioTracker>();
        var scene = new GameObject("arshows");
        scene.SetActive(false);
        var exercise = scene.AddComponent<ARShowExercise>();
        exercise._TrackerPrefab = tracker;
        exercise._StopBtn = Child(scene, "Stop");
        exercise._FullScreenHelper = Child<FullScreenMeshHelper>(scene, "FullScreen");
        Child<Camera>(exercise._FullScreenHelper.gameObject, "Camera");
        TheaterPrefab();
        logic.SetCurrentExercise(exercise);
        scene.SetActive(true);
        EngineLoop.Step();
        return exercise;
    }

    [Fact]
    public void J9_ScannedMarkerFetchesUnpacksAndTracksThePackage()
    {
        TestWorld.Begin();
        Online();
        TestWorld.Prefabs["greeting"] = go => go.AddComponent<TheaterBase>();
        string code = UploadPackage();
        // The index package as the start-up update (J3) leaves it unpacked.
        string index = AssetBundlePlatformPathManager.GetFullSaveZipIndexPkgPathOnDevice();
        Directory.CreateDirectory(index);
        File.WriteAllText(index + "indexpkg.xml", "<IndexPkgs><IndexPkg ID=\"1\" Index=\"1\" Name=\"Card\" Image=\"card\" Star=\"user_7\" Pkg=\"u" + code + "\"/></IndexPkgs>");
        ARShowExercise exercise = ShowScreen();
        ARShowUI ui = GameStateController.Instance.GetCurrentUI<ARShowUI>();
        Assert.Equal("ARIndexPkgFrame", ui.GetFrameCollection().GetCurrentShowName());
        Assert.False(UnityEngine.Object.FindObjectsOfType<GlobalNavigation>().Single(b => b.transform.parent != null)._DownloadBtn.enabled);

        // The camera sees the first index marker.
        exercise.GetTrackerByCosID(1).Raise(true);
        Assert.True(Wait(() => ui.GetFrameCollection().GetCurrentShowName() == "AR"));
        Assert.Equal(PackageMd5(code), MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().GetCurrentLocalVersionFile("user_7").GetFileMd5("u" + code));
        Assert.EndsWith("user_7/u" + code + "/", exercise.GetFullPath());

        // Then the camera sees the package's own image: its theater is started on that tracker.
        EngineLoop.RunFrames(60);
        exercise.GetTrackerByCosID(1).Raise(true);
        Assert.Equal(1, exercise.GetFoundCount());
        Assert.True(exercise._StopBtn.activeSelf);
        Assert.Equal("greeting", MonoSingleton<TheaterManager>.Instance.CurrentContainer._ItemInfo._Mode);
        // Its bundle (theater/greeting) comes from the server; the theater shows with the package's item.
        Assert.True(Wait(() => MonoSingleton<TheaterManager>.Instance.CurrentContainer.GetEntity() != null));
        Assert.Equal("greeting", MonoSingleton<TheaterManager>.Instance.CurrentContainer.GetEntity()._Item._Mode);
    }

    [Fact]
    public void J13_ScreenshotIsSavedAndShownInTheSharePanel()
    {
        TestWorld.Begin();
        Toasts();
        var panel = new GameObject("SharePanel");
        panel.SetActive(false);
        Child<ShareEvent>(panel, "Event")._ShareShotTexture = Child<UITexture>(panel, "Shot");
        MonoSingleton<ShareSDKHelper>.Instance._Prefab = panel;
        var frame = new GameObject("AR");
        frame.SetActive(false);
        GameObject save = Child(frame, "Save");
        Child(save, "Close");
        Child(save, "SaveLocal");
        Child<BoxCollider>(save, "Pic");
        frame.AddComponent<ARShowARFrame>();
        frame.SetActive(true);
        EngineLoop.Step();

        frame.GetComponent<ARShowARFrame>().OnOpenShare();
        Assert.True(Wait(() => UnityEngine.Object.FindObjectsOfType<ShareEvent>().Length == 1));
        Assert.Single(Directory.GetFiles(Application.persistentDataPath, "allstar_*.png"));
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<ShareEvent>()._ShareShotTexture.mainTexture);
    }

    [Fact]
    public void J13_VideoShareWithoutRecordingSaysSo()
    {
        TestWorld.Begin();
        Toasts();
        var panel = new GameObject("VideoPanel");
        panel.SetActive(false);
        Child<MediaPlayerCtrl>(panel, "Media");
        var player = Child<UIButton>(panel, "Player");
        Child(player.gameObject, "Cover");
        foreach (string button in new[] { "SaveToLocal", "Share", "Close" })
            Child<UIButton>(panel, button);
        MonoSingleton<UIVideoView>.Instance._Prefab = panel;
        var recorder = new GameObject("ShareRec");
        recorder.SetActive(false);
        recorder.AddComponent<WaterMarking>();
        recorder.AddComponent<ShareRecManager>();
        recorder.SetActive(true);

        // The recorder stand-in made no video, so the panel opens without a path.
        MonoSingleton<UIVideoView>.Instance.Show(MonoSingleton<ShareRecManager>.Instance.GetLastVideoPath());
        MonoSingleton<UIVideoView>.Instance.Share();
        Assert.Equal("GET_VIDEOPATH_FAIL", Toast());
    }

    [Fact]
    public void J11_CatalogueListsTagsStarPagesAndPackages()
    {
        TestWorld.Begin();
        Online();
        RuntimeARPackageData catalogue = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        catalogue.GetTagFromServer();
        Assert.True(Wait(() => catalogue._Tags.Contains("idol") && catalogue._Tags.Contains("band")));

        // The server's data file has 17 idols and one band.
        catalogue.RequestStarFromServerByTag("idol");
        Assert.True(Wait(() => catalogue.GetStarCount() == 16));
        Assert.False(catalogue.RequestNextPage("idol"));
        Assert.True(Wait(() => catalogue.GetStarCount() == 1));
        Assert.Equal("Luna", catalogue.GetStarInfoFromIndex(0).name);
        Assert.True(catalogue.IsTail());
        catalogue.RequestStarFromServerByCondition("Ech");
        Assert.True(Wait(() => catalogue.GetStarCount() == 1 && catalogue.GetStarInfoFromIndex(0).name == "Echo"));

        catalogue.GetStarPackageFromServer(17, true);
        Assert.True(Wait(() => catalogue.GetStarZipDataList(17).Count == 1));
        Assert.Equal("star17", catalogue.GetStarZipDataList(17)[0].path);
    }

    [Fact]
    public void J12_TemplateTheaterLoadsFromItsBundleShowsAndSharesAGif()
    {
        TestWorld.Begin();
        Online();
        Toasts();
        TheaterPrefab();
        // The template's prefab holds its theater; the GIF share panel holds its picture and a wait sign.
        TestWorld.Prefabs["greeting"] = go => go.AddComponent<TheaterBase>();
        var panel = new GameObject("GifPanel");
        panel.SetActive(false);
        Child<ShareEvent>(panel, "Event")._ShareShotTexture = Child<UITexture>(panel, "Gif");
        panel.transform.Find("Gif").gameObject.AddComponent<AnimatedGifDrawer>();
        Child(panel, "Waitting");
        MonoSingleton<ShareSDKHelper>.Instance._GifPrefab = panel;
        ARUploadUI ui = UploadScreen();
        ui.OnSelect(new SceneConfig(5, "greeting", "Greeting", "Hello", "", "", "", "", 0));
        EngineLoop.RunFrames(2);

        ui.GetFrameCollection().Get<UIFrameARScene>("Preview").OnChangePic();
        Assert.Equal("Context", ui.GetFrameCollection().GetCurrentShowName());
        TheaterContainer theater = MonoSingleton<TheaterManager>.Instance.CurrentContainer;
        Assert.Equal("SceneNode", theater.transform.parent.name);
        Assert.True(theater._NoARCamera.gameObject.activeSelf);
        // The template's bundle (theater/greeting) is fetched from the server, then its theater shows.
        Assert.True(Wait(() => theater.GetEntity() != null));
        Assert.Same(theater.transform, theater.GetEntity().transform.parent);
        Assert.Equal("greeting(Clone)", theater.GetEntity().name);
        Assert.Same(theater.GetEntity(), MonoSingleton<TheaterManager>.Instance.CurrentContainer.GetEntity());

        // The GIF share (J13) records the theater and hands the frames to the panel, which drops its wait sign.
        ui.OnOpenShare();
        Assert.True(Wait(() => GameObject.Find("GifPanel(Clone)") != null && GameObject.Find("Waitting") == null));
    }

    [Fact]
    public void FullBagOffersTheSetupScreenInsteadOfANewPackage()
    {
        TestWorld.Begin();
        Online();
        Toasts();
        ARUploadUI ui = UploadScreen();
        RuntimeBagsData bags = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>();
        for (int order = 0; order < 5; order++)
            bags._CurrentBagsInfoDict[order] = new sRoleArInfo { order = order };
        ui.GetFrameCollection().Show("Preview");

        ui.GetFrameCollection().Get<UIFrameARScene>("Preview").OnShowContext();
        Assert.Equal("Preview", ui.GetFrameCollection().GetCurrentShowName());
        Assert.Equal("PACKAGE_NO_EMPTY", Toast());
        GameObject.Find("OK").SendMessage("OnClick");
        Assert.Equal("arsetup", MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneEventID);
    }
}
