using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AllStarProto;
using UnityEngine;
using Xunit;

/// <summary>The AR product jobs J8-J19: upload, scan, search, catalogue, theater, share, setup, bag, guide, tabs.</summary>
public class ArJobsTests
{
    /// <summary>
    /// The start as a user goes through it (TestWorld.LogIn), up to AR Upload, with the AR scenes filled as their
    /// files hold them: the navigation bar's tabs, the MiscSystem and Game logic scenes, and the bundle scenes
    /// "aruploads", "arsetup" and "arshows" with their screens and systems; more adds to those fills.
    /// </summary>
    internal static ARUploadUI LogIn(Action more = null)
    {
        TestWorld.Begin();
        TestWorld.GameScenes();
        assets = new GameObject("Assets");
        assets.SetActive(false);
        UnityEngine.Object.DontDestroyOnLoad(assets);
        GameObject bar = MonoSingleton<GlobalPrefabs>.Instance._GlobalNavigation;
        bar.transform.parent = assets.transform;
        bar.SetActive(true);
        TestWorld.Scenes["MiscSystem"] = () => new GameObject("Logic").AddComponent<MiscSystemLogic>();
        TestWorld.Scenes["Game"] = () => new GameObject("Logic").AddComponent<GameLogic>();
        TestWorld.Scenes["aruploads"] = UploadScene;
        TestWorld.Scenes["arsetup"] = SetupScene;
        TestWorld.Scenes["arshows"] = ShowScene;
        if (more != null)
            more();
        TestWorld.LogIn();
        Toasts();
        EngineLoop.RunFrames(2);
        return GameStateController.Instance.GetCurrentUI<ARUploadUI>();
    }

    static GameObject assets;

    /// <summary>A prefab as an asset is: active itself, not running (under an inactive holder kept over loads), so its copies run.</summary>
    static GameObject Prefab(string name)
    {
        return Child(assets, name);
    }

    /// <summary>The navigation bar on screen.</summary>
    static GlobalNavigation Bar()
    {
        return UnityEngine.Object.FindObjectsOfType<GlobalNavigation>().Single();
    }

    /// <summary>Clicks a tab of the bar and waits until the scene it opens is loaded and awake; returns its screen.</summary>
    internal static T Go<T>(Func<GlobalNavigation, UIButton> tab, string scene) where T : UIBase
    {
        return Open<T>(() => tab(Bar()).SendMessage("OnClick"), scene);
    }

    /// <summary>Clicks and waits until the scene that the click opens is loaded and awake; returns its screen.</summary>
    static T Open<T>(Action click, string scene) where T : UIBase
    {
        int loaded = TestWorld.Loaded.Count;
        click();
        Assert.True(EngineLoop.RunUntil(() => TestWorld.Loaded.Count > loaded && TestWorld.Loaded.Last() == scene, 3000));
        EngineLoop.RunFrames(2);
        return UnityEngine.Object.FindObjectOfType<T>();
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

    /// <summary>What the game shows for a text key: its text in the shipped table.</summary>
    static string Text(string key)
    {
        return Singleton<ASLocalization>.Instance.GetString(key);
    }

    /// <summary>Toast and confirm panel prefabs like the ones the 2D UI camera shows, and the theater container prefab.</summary>
    static void Toasts()
    {
        var choose = Prefab("Choose");
        Child<UIButton>(choose, "OK");
        Child<UIButton>(choose, "Cancel");
        Child<UILabel>(choose, "MessageLabel");
        MonoSingleton<UIMessageChoose>.Instance._Prefab = choose;
        var prefab = Prefab("Message");
        Child<UILabel>(prefab, "MessageLabel");
        MonoSingleton<UIMessage>.Instance._Prefab = prefab;
        var camera = new GameObject("UICamera").AddComponent<Camera>();
        camera.orthographic = true;
        camera.gameObject.AddComponent<UICamera>();
        UnityEngine.Object.DontDestroyOnLoad(camera.gameObject);
        // The share helper's object holds the ShareSDK plug-in, kept over loads with the 2D UI camera.
        var share = new GameObject("ShareSDK");
        share.AddComponent<cn.sharesdk.unity3d.ShareSDK>();
        share.AddComponent<ShareSDKHelper>();
        UnityEngine.Object.DontDestroyOnLoad(share);
        TheaterPrefab();
    }

    /// <summary>An inactive screen root (UIRoot, UIPanel) holding a UI of type T with the named frames; activate the root's object to wake it.</summary>
    static T Screen<T>(params string[] frames) where T : UIBase
    {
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
        var container = Prefab("TheaterContainer");
        var theater = container.AddComponent<TheaterContainer>();
        theater._NoARCamera = Child<Camera>(container, "NoARCamera");
        theater._LoadingController = Child<LoadingProgressController>(container, "Loading");
        MonoSingleton<TheaterManager>.Instance._ContainerPrefab = container;
    }

    /// <summary>The "aruploads" bundle scene: the AR Upload screen with its template list, the upload system and the metaio SDK.</summary>
    static void UploadScene()
    {
        ARUploadUI ui = Screen<ARUploadUI>("Scene", "WaitingPreview", "Context", "Name", "UploadProgress", "Result");
        GameObject go = ui.gameObject;
        Child<UIFrameARScene>(go, "Preview");
        ui._TakePhoto = Child(go, "TakePhoto");
        ui._UIInput = Child<UIInput>(go, "Input");
        ui._UITexture = Child<UITexture>(go, "Image");
        ui._ShareObj = Child(go, "Share");
        ui._PasswdNum = Child<UILabel>(go, "Code");
        ui._UINameInput = Child<UIInput>(go, "NameInput");
        MicroPhoneUI voice = ui.mMicroPhone = Child<MicroPhoneUI>(go, "MicroPhone");
        voice._TakeRecord = Child(go, "TakeRecord");
        voice._UIVolumeRecord = Child(go, "VolumeRecord");
        voice._UIVolumePlay = Child(go, "VolumePlay");
        voice._RecordTime = Child<UILabel>(go, "RecordTime");
        voice._VolumeAnim = voice._VolumeAnimButton = voice.gameObject.AddComponent<Animator>();
        // The voice greeting's buttons: one turns it on, the record button starts, the panel's stop button ends.
        var on = new EventDelegate(voice, "RecordButtonVisible");
        on.parameters[0].value = true;
        Child<UIButton>(go, "Voice").onClick.Add(on);
        (voice._UIRecord = Child<UIButton>(go, "Record")).onClick.Add(new EventDelegate(voice, "StartRecord"));
        Child<UIButton>(voice._TakeRecord, "Stop").onClick.Add(new EventDelegate(voice, "StopRecord"));
        var row = new GameObject("SceneRow").AddComponent<ARSceneListItem>();
        row.gameObject.SetActive(false);
        row._Grid = Child<UIGrid>(row.gameObject, "Grid");
        row._ItemTemplate = new GameObject("Scene");
        row._ItemTemplate.SetActive(false);
        Child<UILabel>(row._ItemTemplate, "Title");
        ARSceneList list = Child<ARSceneList>(go, "SceneList");
        list._Collection = Child<UIItemCollection>(list.gameObject, "Rows");
        list._Collection._Items = new List<UIItemBase>();
        list._Collection._ItemsTemplate = row;
        ui.transform.root.gameObject.SetActive(true);
        new GameObject("metaioSDK").AddComponent<metaioSDK>();
        new GameObject("BG").AddComponent<MeshRenderer>();
        var system = new GameObject("aruploads").AddComponent<ARUploadSystem>();
        system.sceneNode = Child(system.gameObject, "SceneNode").transform;
    }

    /// <summary>The templates of the AR Upload list, row by row.</summary>
    static GameObject[] Templates(int row)
    {
        var list = UnityEngine.Object.FindObjectOfType<ARSceneList>();
        Transform grid = ((ARSceneListItem)list._Collection.GetItem(row))._Grid.transform;
        return Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).gameObject).ToArray();
    }

    /// <summary>
    /// Makes a package on AR Upload as the user does: the greeting template, a photo the camera activity
    /// writes, a name, what more the user does, upload; returns the picked photo once the result shows.
    /// </summary>
    static Texture2D Upload(ARUploadUI ui, string name, Action more = null)
    {
        Texture2D photo = Named(ui, name);
        more?.Invoke();
        ui.OnUpload();
        Assert.True(Wait(() => ui.GetFrameCollection().GetCurrentShowName() == "Result"));
        return photo;
    }

    /// <summary>A package on AR Upload up to its upload: the greeting template, a photo the camera activity writes, a name; returns the photo.</summary>
    internal static Texture2D Named(ARUploadUI ui, string name)
    {
        Templates(0)[1].SendMessage("OnClick");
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
        ui._UINameInput.value = name;
        ui.OnNameChange();
        return photo;
    }

    [Fact]
    public void J8_UploadSendsThePackage()
    {
        ARUploadUI ui = LogIn();
        Assert.Equal("Scene", ui.GetFrameCollection().GetCurrentShowName());
        RuntimeBagsData bags = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>();
        int order = bags.GetEmptyOrder();
        Texture2D photo = Upload(ui, "my card");

        sPlayer player = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._SigninPlayerRsp.player;
        string dir = Path.Combine(TestWorld.StartServer(), "uploads", ui._PasswdNum.text);
        Assert.Equal(new[] { "ARShow.xml", "TrackingData_MarkerlessFast.xml", "image.jpg", "pkgname", "playid", "playname" },
            Array.ConvertAll(Directory.GetFiles(dir), Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        Assert.Equal(player.name + "A" + order + ".zip", File.ReadAllText(Path.Combine(dir, "pkgname")));
        Assert.Contains("Mode=\"greeting\"", File.ReadAllText(Path.Combine(dir, "ARShow.xml")));
        // Its image is the picked photo, as JPEG: its size and (within the loss of JPEG) its pixels.
        var image = new Texture2D(2, 2);
        Assert.True(image.LoadImage(File.ReadAllBytes(Path.Combine(dir, "image.jpg"))));
        Assert.Equal((24, 16), (image.width, image.height));
        Color[] sent = photo.GetPixels(), got = image.GetPixels();
        for (int i = 0; i < sent.Length; i++)
            Assert.InRange(Math.Abs(got[i].r - sent[i].r) + Math.Abs(got[i].g - sent[i].g) + Math.Abs(got[i].b - sent[i].b), 0f, 0.15f);
        // Its files are the package that its code opens (J10).
        using (var package = System.IO.Compression.ZipFile.OpenRead(Path.Combine(TestWorld.StartServer(), "pkgs", "user_" + player.name, "u" + ui._PasswdNum.text + ".zip")))
            Assert.Equal(new[] { "ARShow.xml", "TrackingData_MarkerlessFast.xml", "image.jpg" }, package.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal));
        sRoleArInfo slot = bags._CurrentBagsInfoDict[order];
        Assert.Equal(long.Parse(ui._PasswdNum.text), slot.pass);
        Assert.Equal("my card", slot.name);
    }

    [Fact]
    public void J8_TemplateListShowsTheScenesHotFirstAndAPickPreviewsIt()
    {
        ARUploadUI ui = LogIn();
        TestWorld.Prefabs["singing"] = go => go.AddComponent<TheaterBase>();
        Assert.Equal(2, UnityEngine.Object.FindObjectOfType<ARSceneList>()._Collection.GetCount());
        Assert.Equal(new[] { "生日", "问候" }, Templates(0).Select(s => s.GetComponentInChildren<UILabel>().text));
        Assert.Equal(new[] { "唱歌" }, Templates(1).Select(s => s.GetComponentInChildren<UILabel>().text));
        Templates(1)[0].SendMessage("OnClick");
        EngineLoop.RunFrames(2);
        Assert.Equal("singing", ui._currentConfig.name);
        Assert.Equal("Preview", ui.GetFrameCollection().GetCurrentShowName());
        // Its theater loads from its bundle (theater/singing): the loading bar goes and the theater shows.
        ui.GetFrameCollection().Get<UIFrameARScene>("Preview").OnChangePic();
        TheaterContainer theater = MonoSingleton<TheaterManager>.Instance.CurrentContainer;
        Assert.True(Wait(() => theater.GetEntity() != null));
        Assert.Equal("singing(Clone)", theater.GetEntity().name);
        Assert.False(theater._LoadingController.gameObject.activeSelf);
    }

    [Fact]
    public void J15_FeedbackIsSentAndInputsCleared()
    {
        LogIn();
        ArSetupUi ui = Go<ArSetupUi>(b => b._SetupBtn, "arsetup");
        GameObject.Find("Opinion-BT").SendMessage("OnClick");
        EngineLoop.Step();
        Assert.Equal("Opinion", ui.GetFrameCollection().GetCurrentShowName());
        GameObject send = GameObject.Find("Upload-BT");
        UIInput text = GameObject.Find("OpinionInput-Bg").GetComponentInChildren<UIInput>(), contact = GameObject.Find("Contact-Bg").GetComponentInChildren<UIInput>();

        send.SendMessage("OnClick");
        Assert.Equal(Text("INPUT_FEEDBACK"), Toast());
        text.value = "the camera is slow";
        contact.value = "tom@example.com";
        send.SendMessage("OnClick");
        Assert.True(Wait(() => text.value == ""));
        Assert.Equal("", contact.value);
        Assert.Equal(Text("SEND_SUCCESS"), Toast());
    }

    [Fact]
    public void J16_BagShowsSavedSlotsPreviewsAndDeletesOneWithItsPackageOnTheDevice()
    {
        ARUploadUI upload = LogIn();
        int order = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>().GetEmptyOrder();
        Upload(upload, "one");
        string code = upload._PasswdNum.text;
        upload.OnScene();
        Func<ARBagItem> slot = () =>
        {
            Go<ArSetupUi>(b => b._SetupBtn, "arsetup");
            GameObject.Find("Bag-BT").SendMessage("OnClick");
            EngineLoop.Step();
            return (ARBagItem)UnityEngine.Object.FindObjectOfType<UIFrameARBag>()._Collection.GetItem(order);
        };
        ARBagItem one = slot();
        Assert.True(Wait(() => one._NameLabel.text == "one"));
        Assert.Equal(code, one._PassLabel.text);
        Assert.False(one._NewBtn.activeSelf);

        // A click on the slot previews its package in AR Show: its code is searched.
        ARShowUI show = Open<ARShowUI>(() => one._Button.SendMessage("OnClick"), "arshows");
        Assert.Equal(code, Singleton<ARBagsMgr>.Instance._CurSearchID);
        Assert.True(Wait(() => show.GetFrameCollection().GetCurrentShowName() == "AR"));
        show.GetFrameCollection().Get<ARShowARFrame>("AR").OnBack();
        Assert.Equal("ARIndexPkgFrame", show.GetFrameCollection().GetCurrentShowName());
        string package = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice(
            "user_" + MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._SigninPlayerRsp.player.name + "/u" + code);
        Assert.True(File.Exists(package + "/ARShow.xml"));

        // Deleting the slot also removes its package from the device.
        one = slot();
        Assert.True(Wait(() => one._DeleteBtn.gameObject.activeSelf));
        one._DeleteBtn.SendMessage("OnClick");
        Assert.True(Wait(() => one._NameLabel.text == ""));
        Assert.False(one._DeleteBtn.gameObject.activeSelf);
        Assert.False(Directory.Exists(package));
        one._NewBtn.SendMessage("OnClick");
        Assert.Equal(order, OpenArUpload.order);
    }

    /// <summary>
    /// The "arsetup" bundle scene: the AR Setup screen with its main frame (labels and buttons, and buttons that open
    /// the bag and the coupons), FAQ, feedback, bag, coupon list and coupon view frames.
    /// </summary>
    static void SetupScene()
    {
        ArSetupUi ui = Screen<ArSetupUi>("FAQ");
        ui.GetComponent<UIFrameCollection>()._DefaultShowFrame = "Main";
        GameObject main = Child(ui.gameObject, "Main");
        foreach (string label in new[] { "UID-label", "Version-label", "MB-label" })
            Child<UILabel>(main, label);
        foreach (string button in new[] { "Cache-BT", "FAQ-BT", "Opinion-BT" })
            Child<UIButton>(main, button);
        foreach (string frame in new[] { "Bag", "Discount" })
            Child<UIButton>(main, frame + "-BT").gameObject.AddComponent<OpenArSetupFrame>().panleanme = frame;
        // The prefab holds the cache size label.
        main.AddComponent<ArSetupMainFrame>()._LabelCacheSize = main.transform.Find("MB-label").GetComponent<UILabel>();

        GameObject opinion = Child(ui.gameObject, "Opinion");
        Child<UIButton>(opinion, "Upload-BT");
        Child<UIButton>(opinion, "Back-BT");
        Child<UIInput>(Child(opinion, "OpinionInput-Bg"), "Input");
        Child<UIInput>(Child(opinion, "Contact-Bg"), "Input");
        opinion.AddComponent<ArOpinionFrame>();

        var slot = new GameObject("BagItem").AddComponent<ARBagItem>();
        slot.gameObject.SetActive(false);
        slot._NameLabel = Child<UILabel>(slot.gameObject, "Name");
        slot._PassLabel = Child<UILabel>(slot.gameObject, "Pass");
        slot._Button = slot.gameObject.AddComponent<UIButton>();
        slot._DeleteBtn = Child<UIButton>(slot.gameObject, "Delete");
        slot._NewBtn = Child(slot.gameObject, "New");
        slot._NewBtn.AddComponent<UIButton>();
        slot._NewBtn.AddComponent<OpenArUpload>().item = slot;
        var bag = Child<UIFrameARBag>(ui.gameObject, "Bag");
        bag._Table = bag.gameObject.AddComponent<UITable>();
        bag._BagCount = 5;
        bag._Collection = Child<UIItemCollection>(bag.gameObject, "Items");
        bag._Collection._Items = new List<UIItemBase>();
        bag._Collection._ItemsTemplate = slot;

        var coupon = new GameObject("Coupon").AddComponent<ArDiscountItem>();
        coupon.gameObject.SetActive(false);
        coupon._DisTex = Child<UITexture>(coupon.gameObject, "Tex");
        coupon.gameObject.AddComponent<UIButton>();
        var list = Child<ArDiscountFrame>(ui.gameObject, "Discount");
        list._Collection = Child<UIItemCollection>(list.gameObject, "Items");
        list._Collection._Items = new List<UIItemBase>();
        list._Collection._ItemsTemplate = coupon;
        list._NODiscountShowObj = Child(list.gameObject, "None");
        var view = Child<ArDiscountViewFrame>(ui.gameObject, "DiscountView");
        Child<UIButton>(view.gameObject, "BtnUse");
        view._DisTex = Child<UITexture>(view.gameObject, "Tex");
        view._DisTex.mainTexture = new Texture2D(4, 4);
        ui.transform.root.gameObject.SetActive(true);
        // No system of its own: the base pairs the screen with the logic.
        new GameObject("arsetup").AddComponent<MiscSystemBase>();
    }

    static UILabel Label(string name)
    {
        return GameObject.Find(name).GetComponent<UILabel>();
    }

    [Fact]
    public void J14_SetupShowsAccountAndClearsTheCache()
    {
        LogIn();
        string cached = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice("star1/pkg1/");
        Directory.CreateDirectory(cached);
        File.WriteAllBytes(cached + "a.jpg", new byte[1048576]);
        ArSetupUi ui = Go<ArSetupUi>(b => b._SetupBtn, "arsetup");

        Assert.Equal(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetRoid().ToString(), Label("UID-label").text);
        Assert.Equal("1.00MB", Label("MB-label").text);
        // A second tap before answering replaces the question, so one OK closes it.
        GameObject.Find("Cache-BT").SendMessage("OnClick");
        GameObject.Find("Cache-BT").SendMessage("OnClick");
        GameObject.Find("OK").SendMessage("OnClick");
        Assert.Null(GameObject.Find("OK"));
        // The spinner stays until the bundle manifest is loaded.
        Assert.True(EngineLoop.RunUntil(() => Label("MB-label").text == "0.00MB", 300));
        Assert.False(Directory.Exists(cached));
        GameObject.Find("FAQ-BT").SendMessage("OnClick");
        Assert.Equal("FAQ", ui.GetFrameCollection().GetCurrentShowName());
    }

    [Fact]
    public void J19_TabsMarkTheScreenAndSwitch()
    {
        LogIn();
        Assert.True(Bar()._UploadBtn.GetComponent<UIToggle>().value);
        Assert.False(Bar()._UploadBtn.enabled);
        Go<ArSetupUi>(b => b._SetupBtn, "arsetup");
        Assert.True(Bar()._SetupBtn.GetComponent<UIToggle>().value);
        Assert.False(Bar()._SetupBtn.enabled);
        Assert.False(Bar()._DownloadBtn.GetComponent<UIToggle>().value);
        Assert.NotNull(Go<ARShowUI>(b => b._DownloadBtn, "arshows"));
        Assert.Equal("arshows", MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneEventID);
        Assert.True(Bar()._DownloadBtn.GetComponent<UIToggle>().value);
        Assert.False(Bar()._DownloadBtn.enabled);
        Assert.NotNull(Go<ARUploadUI>(b => b._UploadBtn, "aruploads"));
        Assert.Equal(new[] { "Loading", "MiscSystem", "aruploads", "Loading", "MiscSystem", "arsetup", "Loading", "Game", "arshows", "Loading", "MiscSystem", "aruploads" }, TestWorld.Loaded);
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

    /// <summary>The MD5 of a package zip that the server stand-in serves.</summary>
    static string PackageMd5(string folder, string file)
    {
        byte[] zip = File.ReadAllBytes(Path.Combine(TestWorld.StartServer(), "pkgs", folder, file + ".zip"));
        return Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(zip));
    }

    [Fact]
    public void J10_SearchByCodeDownloadsAndUnpacksThePackage()
    {
        ARUploadUI upload = LogIn();
        TestWorld.Prefabs["greeting"] = Greeting;
        // The package has a voice greeting of 2 s that the user records before the upload.
        Upload(upload, "my card", () =>
        {
            MicroPhoneUI voice = upload.mMicroPhone;
            GameObject.Find("Voice").SendMessage("OnClick");
            // Closing the panel ends a recording; reopened, it records again, also after one that ran to its 30 s.
            voice._UIRecord.SendMessage("OnClick");
            voice.gameObject.SetActive(false);
            Assert.False(Microphone.IsRecording(null));
            voice.gameObject.SetActive(true);
            GameObject.Find("Voice").SendMessage("OnClick");
            voice._UIRecord.SendMessage("OnClick");
            EngineLoop.RunFrames(31 * 30);
            Assert.False(Microphone.IsRecording(null));
            voice._UIRecord.SendMessage("OnClick");
            Assert.True(Microphone.IsRecording(null));
            EngineLoop.RunFrames(75);
            GameObject.Find("Stop").SendMessage("OnClick");
            // Play, pressed again while playing, stops the playback.
            AudioSource played = MicroPhoneInput.getInstance().GetComponent<AudioSource>();
            voice.PlayRecord();
            Assert.True(played.isPlaying);
            voice.PlayRecord();
            Assert.False(played.isPlaying);
        });
        string code = upload._PasswdNum.text;
        upload.OnScene();
        string folder = "user_" + MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>()._SigninPlayerRsp.player.name;
        ARShowUI ui = Go<ARShowUI>(b => b._DownloadBtn, "arshows");
        var frame = (ARIndexPkgFrame)ui.GetFrameCollection().Get("ARIndexPkgFrame");

        // A package that the server loses once it has answered the search ends in the unpack error.
        string zip = Path.Combine(TestWorld.StartServer(), "pkgs", folder, "u" + code + ".zip");
        frame._SearchInput.value = code;
        frame.OnSearch();
        Assert.True(Wait(() => frame._PkgItem.GetData() != null));
        File.Move(zip, zip + ".lost");
        Assert.True(Wait(() => Toast() == Text("ZIPLOAD_DECOMPRESS_ERROR")));
        File.Move(zip + ".lost", zip);
        frame._SearchInput.value = code;
        frame.OnSearch();
        RuntimeARPackageData packages = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        Assert.True(Wait(() => packages.GetCurrentLocalVersionFile(folder).GetFileMd5("u" + code) == PackageMd5(folder, "u" + code)));
        Assert.Equal(code, Singleton<ARBagsMgr>.Instance._CurSearchID);
        Assert.Equal(File.ReadAllText(Path.Combine(TestWorld.StartServer(), "uploads", code, "pkgname")), ((sAllStarArZip)frame._PkgItem.GetData()).name);
        Assert.True(File.Exists(AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice(folder + "/u" + code + "/ARShow.xml")));
        // The camera sees its image (after the half second in which a found image starts no theater): its theater
        // runs, and its voice node plays the recording.
        Assert.True(Wait(() => ui.GetFrameCollection().GetCurrentShowName() == "AR"));
        EngineLoop.RunFrames(60);
        GameStateController.Instance.GetCurrentExercise<ARShowExercise>().GetTrackerByCosID(1).Raise(true);
        AudioSource sound = MonoSingleton<SoundManager>.Instance.transform.Find("SoundAudio").GetComponent<AudioSource>();
        Assert.True(Wait(() => sound.isPlaying && sound.clip.name == "playRecordClip"));
        Assert.Equal(2 * MicroPhoneInput._SamplingRate, sound.clip.samples);

        // A code that no upload has is refused.
        frame._SearchInput.value = "9" + code;
        frame.OnSearch();
        Assert.True(Wait(() => Toast() == Text("NO_PACKAGE_EXSIT")));
    }

    [Fact]
    public void J17_WonCouponIsListedAndUsedUp()
    {
        LogIn();
        // Two coupons won, with pictures of two sizes.
        foreach (int size in new[] { 4, 8 })
        {
            var award = new GameObject("Award");
            award.SetActive(false);
            var node = award.AddComponent<ReactionTNodeDoSaveRendererTexture>();
            node._RandomTexture = award.AddComponent<RandomTextureOnEnable>();
            node._RandomTexture._TextureName = new List<string> { "coupon" + size };
            node._RandomTexture._TextureList = new List<Texture2D> { new Texture2D(size, size) };
            node._RandomTexture._Renderer = award.AddComponent<MeshRenderer>();
            node._RandomTexture._Renderer.sharedMaterial = new Material((Shader)null);
            award.SetActive(true);
            node.DoReaction();
            EngineLoop.Step();
            Assert.Equal(Text("SAVE_AWARD_TO_LOCAL_SUCC"), Toast());
        }

        ArSetupUi ui = Go<ArSetupUi>(b => b._SetupBtn, "arsetup");
        GameObject.Find("Discount-BT").SendMessage("OnClick");
        var list = (ArDiscountFrame)ui.GetFrameCollection().Get("Discount");
        var view = (ArDiscountViewFrame)ui.GetFrameCollection().Get("DiscountView");
        Assert.True(Wait(() => list.dataSource.Count == 2));
        Assert.False(list._NODiscountShowObj.activeSelf);

        // A click on a cell's button, once shown, opens its coupon with its picture; using it takes it off the list.
        for (int left = 2; left > 0; left--)
        {
            EngineLoop.Step();
            ArDiscountItem cell = list.GetComponentsInChildren<ArDiscountItem>().First();
            cell.SendMessage("OnClick");
            EngineLoop.Step();
            Assert.Equal("DiscountView", ui.GetFrameCollection().GetCurrentShowName());
            Assert.Equal(cell._DisTex.mainTexture.width, view._DisTex.mainTexture.width);
            GameObject.Find("BtnUse").SendMessage("OnClick");
            GameObject.Find("OK").SendMessage("OnClick");
            Assert.True(Wait(() => Toast() == Text("DISCOUNT_SUCCESS")));
            Assert.True(Wait(() => ui.GetFrameCollection().GetCurrentShowName() == "Discount" && list.dataSource.Count == left - 1));
        }
        Assert.True(list._NODiscountShowObj.activeSelf);
    }

    [Fact]
    public void J18_GuideShowsStepsInOrderAndRemembersThem()
    {
        var steps = new ARGuideStep[3];
        var errors = new List<string>();
        Application.LogCallback log = (text, trace, type) => { if (type == LogType.Exception) errors.Add(text); };
        Application.logMessageReceived += log;
        try
        {
            // The AR Upload screen holds the guide's steps.
            LogIn(() => TestWorld.Scenes["aruploads"] += () =>
            {
                GameObject screen = UnityEngine.Object.FindObjectOfType<ARUploadUI>().gameObject;
                for (int i = 1; i <= 2; i++)
                {
                    GameObject step = Child(screen, "Step" + i);
                    step.SetActive(false);
                    steps[i] = step.AddComponent<ARGuideStep>();
                    steps[i]._Index = steps[i]._ReturnIndex = i;
                }
            });
            Assert.True(Wait(() => steps[1].gameObject.activeSelf));
        }
        finally
        {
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

    /// <summary>The "arshows" bundle scene: the AR Show screen (index scan and AR frames), the metaio SDK with its camera and the show exercise.</summary>
    static void ShowScene()
    {
        ARShowUI ui = Screen<ARShowUI>();
        ui._LoadingCover = Child(ui.gameObject, "LoadingCover");
        var index = Child<ARIndexPkgFrame>(ui.gameObject, "ARIndexPkgFrame");
        index._SearchInput = Child<UIInput>(index.gameObject, "Search");
        index._PkgItem = Child<ARListItem>(index.gameObject, "Item");
        var ar = Child<ARShowARFrame>(ui.gameObject, "AR");
        ar._TargetTexture = Child<UITexture>(ar.gameObject, "Target");
        ar._PkgName = Child<UILabel>(ar.gameObject, "PkgName");
        ar._TargetLabel = Child<UILabel>(ar.gameObject, "TargetLabel");
        ar._LoadingCover = Child(ar.gameObject, "LoadingCover");
        ar._PkgIcon = Child<UITexture>(ar.gameObject, "PkgIcon");
        GameObject save = Child(ar.gameObject, "Save");
        Child(save, "Close");
        Child(save, "SaveLocal");
        Child<BoxCollider>(save, "Pic");
        ui.transform.root.gameObject.SetActive(true);

        var sdk = new GameObject("metaioSDK");
        sdk.AddComponent<metaioSDK>();
        Child<Camera>(sdk, "MonoCamera").gameObject.AddComponent<metaioCamera>();
        var tracker = new GameObject("Tracker");
        tracker.SetActive(false);
        tracker.AddComponent<metaioTracker>();
        var exercise = new GameObject("arshows").AddComponent<ARShowExercise>();
        exercise._TrackerPrefab = tracker;
        exercise._StopBtn = Child(exercise.gameObject, "Stop");
        exercise._FullScreenHelper = Child<FullScreenMeshHelper>(exercise.gameObject, "FullScreen");
        Child<Camera>(exercise._FullScreenHelper.gameObject, "Camera");
    }

    /// <summary>The greeting theater as its bundle's prefab holds it: a board for the text and a voice node that plays the package's recording by itself.</summary>
    static void Greeting(GameObject go)
    {
        go.AddComponent<GreetingTheater>().greetingsText = Child<TextMesh>(go, "Board");
        Child<ReactionTNodeRecord>(go, "Voice")._PlayAutomaticOnce = true;
    }

    [Fact]
    public void J9_ScannedMarkerFetchesUnpacksAndTracksThePackage()
    {
        LogIn();
        // The sample's greeting theater is a love letter (J12): a card under a magnifying glass.
        TestWorld.Prefabs["greeting"] = go =>
        {
            var letter = go.AddComponent<LoveLetterTheater>();
            letter.greetingsText = Child<TextMesh>(go, "Board");
            var card = Child<MeshRenderer>(go, "Card");
            card.sharedMaterial = new Material((Shader)null);
            letter.ArImage = card.gameObject;
            Child(go, "MagnifyGlass");
            Child<GlassSwitch>(go, "Switch");
        };
        var panel = Prefab("SharePanel");
        Child<ShareEvent>(panel, "Event")._ShareShotTexture = Child<UITexture>(panel, "Shot");
        MonoSingleton<ShareSDKHelper>.Instance._Prefab = panel;
        ARShowUI ui = Go<ARShowUI>(b => b._DownloadBtn, "arshows");
        ARShowExercise exercise = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
        Assert.Equal("ARIndexPkgFrame", ui.GetFrameCollection().GetCurrentShowName());

        // The camera sees the first marker of the index package that the start fetched: the sample package.
        exercise.GetTrackerByCosID(1).Raise(true);
        Assert.True(Wait(() => ui.GetFrameCollection().GetCurrentShowName() == "AR"));
        Assert.Equal(PackageMd5("sample", "sample1"), MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>().GetCurrentLocalVersionFile("sample").GetFileMd5("sample1"));
        Assert.EndsWith("sample/sample1/", exercise.GetFullPath());
        // Once unpacked, the package's row is up to date, no longer downloading.
        Assert.Equal(ARListItem.ENUMITEMDOWNLOADSTATE.EDS_UPTODATE, ui.GetFrameCollection().Get<ARIndexPkgFrame>("ARIndexPkgFrame")._PkgItem._DState);

        // Then the camera sees the package's own image: its theater is started on that tracker.
        EngineLoop.RunFrames(60);
        exercise.GetTrackerByCosID(1).Raise(true);
        Assert.Equal(1, exercise.GetFoundCount());
        Assert.True(exercise._StopBtn.activeSelf);
        Assert.Equal("greeting", MonoSingleton<TheaterManager>.Instance.CurrentContainer._ItemInfo._Mode);
        // Its bundle (theater/greeting) comes from the server; the theater shows with the package's item.
        Assert.True(Wait(() => MonoSingleton<TheaterManager>.Instance.CurrentContainer.GetEntity() != null));
        Assert.Equal("greeting", MonoSingleton<TheaterManager>.Instance.CurrentContainer.GetEntity()._Item._Mode);
        // Its board shows the package's text.
        Assert.Equal("Hello", UnityEngine.Object.FindObjectOfType<TextMesh>().text);

        // The share button (J13) saves a screenshot and shows it in the share panel.
        ui.GetFrameCollection().Get<ARShowARFrame>("AR").OnOpenShare();
        Assert.True(Wait(() => UnityEngine.Object.FindObjectsOfType<ShareEvent>().Length == 1));
        Assert.Single(Directory.GetFiles(Application.persistentDataPath, "allstar_*.png"));
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<ShareEvent>()._ShareShotTexture.mainTexture);
        // Its save button keeps the screenshot in the device's picture folder.
        UnityEngine.Object.FindObjectOfType<ShareEvent>().OnSaveLocal();
        Assert.True(Wait(() => Directory.GetFiles(Application.persistentDataPath, "IMAGE_*.png").Length == 1));

        // Set up in AR (its glass switch closed), the love letter shows the "Water" layer on the exercise's camera;
        // the stop button removes it, and the layer with it.
        int water = 1 << LayerMask.NameToLayer("Water");
        Assert.True(Wait(() => GameObject.Find("Switch") == null));
        Assert.NotEqual(0, exercise.GetMonoCamera().cullingMask & water);
        exercise.OnStopBtn();
        Assert.True(Wait(() => UnityEngine.Object.FindObjectOfType<LoveLetterTheater>() == null));
        Assert.Equal(0, exercise.GetMonoCamera().cullingMask & water);
    }

    [Fact]
    public void J13_VideoShareWithoutRecordingSaysSo()
    {
        LogIn();
        var panel = Prefab("VideoPanel");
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
        Assert.Equal(Text("GET_VIDEOPATH_FAIL"), Toast());
    }

    [Fact]
    public void J11_CatalogueListsTagsStarPagesAndPackages()
    {
        LogIn();
        RuntimeARPackageData catalogue = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        catalogue.GetTagFromServer();
        Assert.True(Wait(() => catalogue._Tags.Contains("idol") && catalogue._Tags.Contains("band")));

        // The server's data file has 17 idols and two bands.
        catalogue.RequestStarFromServerByTag("idol");
        Assert.True(Wait(() => catalogue.GetStarCount() == 16));
        Assert.False(catalogue.RequestNextPage("idol"));
        Assert.True(Wait(() => catalogue.GetStarCount() == 1));
        Assert.Equal("Luna", catalogue.GetStarInfoFromIndex(0).name);
        Assert.True(catalogue.IsTail());
        // A further swipe at the tail fetches nothing and stays on the last page.
        Assert.True(catalogue.RequestNextPage("idol"));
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
        ARUploadUI ui = LogIn();
        // The template's prefab holds its theater; the GIF share panel holds its picture and a wait sign.
        TestWorld.Prefabs["birthday"] = go => go.AddComponent<TheaterBase>();
        var panel = Prefab("GifPanel");
        Child<ShareEvent>(panel, "Event")._ShareShotTexture = Child<UITexture>(panel, "Gif");
        panel.transform.Find("Gif").gameObject.AddComponent<AnimatedGifDrawer>();
        Child(panel, "Waitting");
        MonoSingleton<ShareSDKHelper>.Instance._GifPrefab = panel;
        Templates(0)[0].SendMessage("OnClick");
        EngineLoop.RunFrames(2);

        ui.GetFrameCollection().Get<UIFrameARScene>("Preview").OnChangePic();
        Assert.Equal("Context", ui.GetFrameCollection().GetCurrentShowName());
        TheaterContainer theater = MonoSingleton<TheaterManager>.Instance.CurrentContainer;
        Assert.Equal("SceneNode", theater.transform.parent.name);
        Assert.True(theater._NoARCamera.gameObject.activeSelf);
        // The template's bundle (theater/birthday) is fetched from the server, then its theater shows.
        Assert.True(Wait(() => theater.GetEntity() != null));
        Assert.Same(theater.transform, theater.GetEntity().transform.parent);
        Assert.Equal("birthday(Clone)", theater.GetEntity().name);
        Assert.Same(theater.GetEntity(), MonoSingleton<TheaterManager>.Instance.CurrentContainer.GetEntity());

        // The GIF share (J13) records the theater and hands the frames to the panel, which drops its wait sign.
        ui.OnOpenShare();
        Assert.True(Wait(() => GameObject.Find("GifPanel(Clone)") != null && GameObject.Find("Waitting") == null));
    }

    [Fact]
    public void FullBagOffersTheSetupScreenWhereItsSlotsAreDeleted()
    {
        ARUploadUI ui = LogIn();
        RuntimeBagsData bags = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>();
        while (bags.GetEmptyOrder() >= 0)
            Upload(ui, "card");
        Templates(0)[1].SendMessage("OnClick");
        EngineLoop.RunFrames(2);

        ui.GetFrameCollection().Get<UIFrameARScene>("Preview").OnShowContext();
        Assert.Equal("Preview", ui.GetFrameCollection().GetCurrentShowName());
        Assert.Equal(Text("PACKAGE_NO_EMPTY"), Toast());
        Open<ArSetupUi>(() => GameObject.Find("OK").SendMessage("OnClick"), "arsetup");
        GameObject.Find("Bag-BT").SendMessage("OnClick");
        EngineLoop.Step();
        foreach (ARBagItem slot in UnityEngine.Object.FindObjectsOfType<ARBagItem>().Where(s => s.transform.parent != null))
        {
            Assert.True(Wait(() => slot._DeleteBtn.gameObject.activeSelf));
            slot._DeleteBtn.SendMessage("OnClick");
            Assert.True(Wait(() => slot._NewBtn.activeSelf));
        }
        Assert.Equal(0, bags.GetEmptyOrder());
    }
}
