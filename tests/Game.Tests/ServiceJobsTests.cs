/*
 * Exercises the game's service layer end to end in the test world: sign-in at the game server,
 * HTTP commands and uploads, config tables, zip unpacking, localization, Lua, microphone and photo
 * plugins, dirty-data notices, toasts, text and hash helpers, the load-test harness and the server
 * list. Helpers write tables and Resources files where the game reads them, build a toast with its
 * camera, and read the toast text that is showing. Relay and Pass put a TCP relay between the game
 * and the test server, so a test can watch or rewrite packets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Reflection;
using System.Xml.Linq;
using AllStarProto;
using LuaWidget;
using UnityEngine;
using Xunit;

/// <summary>The service jobs J47-J62: network, HTTP, statistics, configs, zips, text, Lua, devices, data store, UI, debug aids.</summary>
public class ServiceJobsTests
{
    /// <summary>Writes the role table the data store and the role screens read.</summary>
    static void Roles()
    {
        // Two roles with distinct bundle names are written in the serialized form the role table
        // is read from, under the device's zip save path.
        var roles = new sCRoles();
        roles.datas.Add(new sCRole { id = 1, name = "a", bundlename = "girl" });
        roles.datas.Add(new sCRole { id = 2, name = "b", bundlename = "boy" });
        string path = AssetBundlePlatformPathManager.GetFullSaveZipPathOnDevice("Config/ProtoConfig/croles.bin");
        // The folder may not exist yet in a fresh test world, so it is made first.
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, ProtoConfigHelper.Serialize(roles));
    }

    static RuntimeDataManager Data()
    {
        // The role table is written first so it is on disk when Initialize runs.
        Roles();
        RuntimeDataManager data = MonoSingleton<RuntimeDataManager>.Instance;
        data.Initialize();
        return data;
    }

    /// <summary>Points Resources at a temp folder holding the given files (path without extension → text).</summary>
    static void Resources(string dir, Dictionary<string, string> files)
    {
        foreach (var f in files)
        {
            // Each key becomes a .txt file under dir/Resources with its subfolders kept, e.g.
            // "LuaScript/Init" becomes Resources/LuaScript/Init.txt.
            string path = Path.Combine(dir, "Resources", f.Key + ".txt");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, f.Value);
        }
        // The variable is set once per call, so a later call replaces the folder an earlier one
        // set.
        Environment.SetEnvironmentVariable("UNITY_RESOURCES_PATH", Path.Combine(dir, "Resources"));
    }

    static void XmlTable(string name, string rows)
    {
        string path = AssetBundlePlatformPathManager.GetFullSaveZipPathOnDevice("Config/XmlConfig/" + name + ".xml");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        // The rows are wrapped in one Rows root, so callers pass only row elements, and an empty
        // string gives a table with no rows.
        File.WriteAllText(path, "<Rows>" + rows + "</Rows>");
    }

    static UIMessage Toast()
    {
        // The label is named MessageLabel, the name ToastText searches for. The prefab is kept
        // inactive so its own label never counts as showing.
        var prefab = new GameObject("MessagePanel");
        new GameObject("MessageLabel").AddComponent<UILabel>().transform.parent = prefab.transform;
        prefab.SetActive(false);
        UIMessage toast = MonoSingleton<UIMessage>.Instance;
        toast._Prefab = prefab;
        // The toast needs a UI camera, so an orthographic one with a UICamera is made and handed
        // to CameraManager.
        GameObject cam = new GameObject("UICamera");
        cam.AddComponent<Camera>().orthographic = true;
        cam.AddComponent<UICamera>();
        CameraManager.Instance.SetCamera(null, cam.GetComponent<Camera>());
        return toast;
    }

    static string ToastText()
    {
        // Gives the first active MessageLabel's text, or null when no toast shows; that null is
        // how the tests see a toast hidden.
        foreach (UILabel l in GameObject.FindObjectsOfType<UILabel>())
            if (l.gameObject.activeInHierarchy && l.name == "MessageLabel")
                return l.text;
        return null;
    }

    [Fact]
    public void J47_GameConnectorSignsThePlayerInAtTheGameServerThatTheLoginNames()
    {
        TestWorld.Begin();
        TestWorld.LogIn();
        RuntimePlayerData player = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>();
        // Once signed in, the connector's state machine is in GamingConnected, and the player's id
        // matches the sign-in reply's userid.
        Assert.True(MonoSingleton<GameConnector>.Instance.mISM.ContainsState("GamingConnected"));
        Assert.Equal(player._SigninUserRsp.userid, player.GetPlayerData().player.id);
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, player.GetPlayerData().player.name);
    }

    [Fact]
    public void J48_HttpCommandGetsPackageInfoAndATransferIsStoredByItsPartsNames()
    {
        TestWorld.Begin();
        // A package is uploaded first, so there is a code to look it up by.
        string code = ArJobsTests.UploadPackage();
        // The HTTP commands go to the address that the sign-in reply names.
        TestWorld.LogIn();
        HttpCommandUtility http = MonoSingleton<HttpCommandUtility>.Instance;
        string got = null;
        // The title is empty and the package's code is given; the reply is JSON text that must
        // name that package id.
        http.ReqGetStarPkgByTitle("", code, (text, param) => got = text as string);
        Assert.True(EngineLoop.RunUntil(() => got != null, 300));
        Assert.Contains("\"package_id\":\"" + code + "\"", got);

        got = null;
        // An unknown function name still calls back, with the text "error".
        http.SendCommand("noSuchFunction", new string[0], new string[0], (text, param) => got = text as string);
        Assert.True(EngineLoop.RunUntil(() => got != null, 300));
        Assert.Equal("error", got);

        // A transfer (the video share's upload: video and image) keeps its parts' names on the server, whose reply names the video.
        HttpRequestState sent = null;
        // The server stores the parts under their hashtable keys, and its JSON reply names the
        // stored video in Url.
        MonoSingleton<HttpRequestHelper>.Instance.Upload(AssetBundlePlatformPathManager._VideoUploadUrl, (zip, state) => sent = (HttpRequestState)state,
            null, new System.Collections.Hashtable { { "video", new byte[] { 1, 2 } }, { "image", new byte[] { 3 } } });
        Assert.True(EngineLoop.RunUntil(() => sent != null, 1000));
        // The Url's path, with the leading slash trimmed, is joined to the server's folder to find
        // the file on disk, and the image is stored beside it.
        string stored = Path.Combine(TestWorld.StartServer(), new Uri((string)((System.Collections.Hashtable)MiniJSON.jsonDecode(sent._HttpRetStr))["Url"]).AbsolutePath.TrimStart('/'));
        Assert.Equal("video", Path.GetFileName(stored));
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(stored));
        Assert.Equal(new byte[] { 3 }, File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(stored), "image")));

        // One to a server that cannot be reached still reaches its callback, with the error.
        HttpRequestState failed = null;
        // Nothing listens on loopback port 1, so the request fails; the state carries the error
        // text and no reply string.
        MonoSingleton<HttpRequestHelper>.Instance.Upload("http://127.0.0.1:1/upload/video", (zip, state) => failed = (HttpRequestState)state,
            null, new System.Collections.Hashtable { { "video.mp4", new byte[] { 1 } } });
        Assert.True(EngineLoop.RunUntil(() => failed != null, 1000));
        Assert.StartsWith("Request Finished with Error!", failed._State);
        Assert.Null(failed._HttpRetStr);
    }

    [Fact]
    public void J48_AnUploadToAnAddressNobodyAnswersShowsTheUploadErrorAndReturnsToTheName()
    {
        // The game server that the login names gives an upload address where nothing listens.
        const string dead = "http://127.0.0.1:1/upload/template";
        ARUploadUI ui = ArJobsTests.LogIn(() => Relay(dead));
        Assert.Equal(dead, AssetBundlePlatformPathManager._UploadUrl);
        ArJobsTests.Named(ui, "my card");

        ui.OnUpload();
        // The progress frame shows at once. After the request fails the toast appears, and the
        // screen returns to Name with the typed name kept.
        Assert.Equal("UploadProgress", ui.GetFrameCollection().GetCurrentShowName());
        Assert.True(EngineLoop.RunUntil(() => ToastText() != null, 3000));

        Assert.Equal("上传失败，请稍后再试", ToastText());
        Assert.Equal("Name", ui.GetFrameCollection().GetCurrentShowName());
        Assert.Equal("my card", ui._UINameInput.value);
    }

    /// <summary>
    /// Once the login has named the game server (GameConnector at PreGaming), links the game instead to a relay of
    /// the test that passes each packet between the game and the server stand-in, but answers the upload address
    /// request with upload (unless null) as the address of templates; the game's packets are added to sent.
    /// </summary>
    static void Relay(string upload, List<byte[]> sent = null)
    {
        // watch posts itself again on each pass until a GameConnector exists and is in PreGaming,
        // so the relay is set up only after the login has named the game server.
        Action watch = null;
        watch = () =>
        {
            GameConnector connector = UnityEngine.Object.FindObjectOfType<GameConnector>();
            if (connector == null || !connector.mISM.ContainsState("PreGaming"))
            {
                EngineLoop.Post(watch);
                return;
            }
            // Port 0 lets the system pick a free loopback port; LocalEndpoint then gives the
            // address the game is pointed at.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                // The listener takes a single connection, the game's, then stops, and the relay
                // opens its own link to the test server's TCP port.
                TcpClient game = listener.AcceptTcpClient();
                listener.Stop();
                var server = new TcpClient("127.0.0.1", TestWorld.TcpPort);
                // Game-to-server packets are passed on a background thread. Each is copied into
                // sent under a lock, because the test reads that list from the main thread.
                new Thread(() => Pass(game.GetStream(), server.GetStream(), p =>
                {
                    if (sent != null)
                        lock (sent)
                            sent.Add(p);
                    return p;
                })) { IsBackground = true }.Start();
                // Server-to-game packets are passed on this thread; only the upload-address reply
                // is rewritten, and every other packet goes through unchanged.
                Pass(server.GetStream(), game.GetStream(), p =>
                {
                    var reader = new BinaryReader(new MemoryStream(p));
                    if (upload == null || NetworkUtility.UnpackHeaderPkg(reader).cmdname != "sGetHttpUploadUrlResp")
                        return p;
                    // After the header has been read, ReadBytes(p.Length) asks for more than
                    // remains, so it returns just the rest of the body.
                    var urls = ProtoConfigHelper.Deserialize<sGetHttpUploadUrlResp>(reader.ReadBytes(p.Length));
                    urls.upLoadTemplate = upload;
                    // The changed reply is framed again, since the new address can change its
                    // length.
                    return TestWorld.Frame("sGetHttpUploadUrlResp", urls);
                });
            }) { IsBackground = true }.Start();
            // The game's client connects to the relay instead of the address the login gave.
            TNManager.client.Connect((IPEndPoint)listener.LocalEndpoint);
        };
        EngineLoop.Post(watch);
    }

    /// <summary>Passes whole packets from one end to the other, each as change makes it, until either end closes; then closes both.</summary>
    static void Pass(NetworkStream from, NetworkStream to, Func<byte[], byte[]> change)
    {
        try
        {
            var reader = new BinaryReader(from);
            while (true)
            {
                // The first Int32 is the whole packet's length, its own four bytes included. For
                // example, total 20 means 16 more bytes follow. The length is written back first
                // so the packet is passed on whole.
                int total = reader.ReadInt32();
                var packet = new MemoryStream();
                new BinaryWriter(packet).Write(total);
                packet.Write(reader.ReadBytes(total - 4));
                byte[] bytes = change(packet.ToArray());
                to.Write(bytes, 0, bytes.Length);
            }
        }
        catch (Exception)
        {
        }
        // This is reached when either stream ends or fails and the read throws. Both ends are
        // closed, so the thread for the other direction ends too.
        from.Close();
        to.Close();
    }

    [Fact]
    public void J49_AScannedStarPackagesTheaterReportsItsImageToTheServer()
    {
        var sent = new List<byte[]>();
        ArJobsTests.LogIn(() => Relay(null, sent));
        TestWorld.Prefabs["greeting"] = go => go.AddComponent<TheaterBase>();
        ARShowUI ui = ArJobsTests.Go<ARShowUI>(b => b._DownloadBtn, "arshows");
        ARShowExercise exercise = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();

        // The camera sees the index package's first marker, then the sample package's image: its theater plays.
        exercise.GetTrackerByCosID(1).Raise(true);
        Assert.True(EngineLoop.RunUntil(() => ui.GetFrameCollection().GetCurrentShowName() == "AR", 3000));
        // Sixty frames give the opened AR frame time before the same tracker is raised a second
        // time.
        EngineLoop.RunFrames(60);
        exercise.GetTrackerByCosID(1).Raise(true);
        // notice scans the packets the relay copied from the game and decodes the first
        // sNotifyArShowImageReq, or returns null while none has been sent.
        Func<sNotifyArShowImageReq> notice = () =>
        {
            lock (sent)
                foreach (byte[] p in sent)
                {
                    var reader = new BinaryReader(new MemoryStream(p));
                    if (NetworkUtility.UnpackHeaderPkg(reader).cmdname == "sNotifyArShowImageReq")
                        return ProtoConfigHelper.Deserialize<sNotifyArShowImageReq>(reader.ReadBytes(p.Length));
                }
            return null;
        };
        Assert.True(EngineLoop.RunUntil(() => notice() != null, 3000));

        // The star of the index package's marker, the package as the server lists it and the image of its ARShow.xml row.
        Assert.Equal("Sample", notice().name);
        Assert.Equal("Sample.zip", notice().title);
        Assert.Equal("image", notice().image);
    }

    [Fact]
    public void J50_RoleTableIsReadFromTheConfigFolder()
    {
        TestWorld.Begin();
        Roles();
        // Both rows of the written table are read, and a role is found by its bundle name.
        Assert.Equal(2, Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig().Count);
        Assert.Equal("b", Singleton<RoleConfig>.Instance.GetCRoleByBundleName("boy").name);
    }

    [Fact]
    public void J50_TrainTableReadsXmlRowsByIdAndByTwoColumns()
    {
        TestWorld.Begin();
        XmlTable("Training_List", "<T ID=\"1\" SkillType=\"1\" TrainType=\"1\" Time=\"0.5\"/><T ID=\"2\" SkillType=\"2\" TrainType=\"2\" Time=\"9\"/><T ID=\"3\" SkillType=\"1\" TrainType=\"2\" Time=\"1.5\"/>");
        XmlTable("Skill_music", "<S ID=\"2\" TotalExp=\"120\"/><S ID=\"3\" TotalExp=\"300\"/>");
        XmlTable("Skill_acting", "");
        XmlTable("Skill_variety", "");

        TrainConfigXml config = new TrainConfigXml();

        // Music with train type 2 picks row 3 (SkillType 1, TrainType 2), whose time is 1.5. Level
        // 3's exp difference is 300 - 120 = 180 from the music skill table.
        Assert.Equal(1.5f, config.GetTrainTime(TrainConfigXml.ENUM_TRAINTYPE.ETT_MUSIC, 2));
        Assert.Equal(180, config.GetLvDiffExp(TrainConfigXml.ENUM_TRAINTYPE.ETT_MUSIC, 3));
    }

    [Fact]
    public void J51_PackageZipIsUnpackedAndAnEscapingEntryIsSkipped()
    {
        string dir = TestWorld.Begin();
        // The trailing slash lets paths be joined by plain concatenation, as the checks below do.
        string target = Path.Combine(dir, "pkg") + "/";
        object done = null;
        var zip = new sAllStarArZip { isStar = false, name = "p" };
        ZipLoader loader = ZipLoader.Instance;
        // The zip's three entries are given as name and content pairs, and "../evil.txt" would
        // land in dir itself if its path were followed.
        loader.StartCoroutine(loader.DoingUnzip(target, TestWorld.Zip("ARShow.xml", "<Rows/>", "res/a.txt", "a", "../evil.txt", "x"), z => done = z, zip));
        Assert.True(EngineLoop.RunUntil(() => done != null, 100));
        // The callback receives the same zip object that was passed in.
        Assert.Same(zip, done);
        Assert.Equal("<Rows/>", File.ReadAllText(target + "ARShow.xml"));
        // An entry in a folder that the archive lists no entry for gets its folder made.
        Assert.Equal("a", File.ReadAllText(target + "res/a.txt"));
        // The entry whose path leads out of the target folder is not written beside it.
        Assert.False(File.Exists(Path.Combine(dir, "evil.txt")));
    }

    [Fact]
    public void J51_BadZipShowsTheDecompressErrorToast()
    {
        string dir = TestWorld.Begin();
        TestWorld.Tables("XmlConfig");
        Toast();
        bool called = false;
        ZipLoader loader = ZipLoader.Instance;
        // Three bytes are not a zip, so the callback never runs and the localized decompress error
        // from XmlConfig shows as a toast.
        loader.StartCoroutine(loader.DoingUnzip(dir + "/bad/", new byte[] { 1, 2, 3 }, z => called = true, null));
        EngineLoop.RunFrames(3);
        Assert.False(called);
        Assert.Equal("解压失败", ToastText());
    }

    [Fact]
    public void J52_LocalizationSetterLabelsItsObjectAndMissingKeyShowsItself()
    {
        TestWorld.Begin();
        TestWorld.Tables("XmlConfig");
        var go = new GameObject("Label");
        UILabel label = go.AddComponent<UILabel>();
        go.AddComponent<LocalizationSetter>().Key = "SEND_SUCCESS";
        // One frame is run before the check, giving the setter its update.
        EngineLoop.RunFrames(1);
        Assert.Equal("发送成功", label.text);
        // A key missing from the table comes back as the key itself.
        Assert.Equal("NO_SUCH_KEY", Singleton<ASLocalization>.Instance.GetString("NO_SUCH_KEY"));
    }

    [Fact]
    public void J53_LuaInitScriptReceivesANetworkMessage()
    {
        string dir = TestWorld.Begin();
        // The script's init and receive store their arguments in globals, which the test reads
        // back through the Lua state.
        Resources(dir, new Dictionary<string, string> {
            { "LuaScript/Init", "function init(n) started = n end\nfunction receive(c, m, l) got = c .. m .. l end" } });
        Assert.True(ReadLua.PreLoadAllScript());
        LuaNetwork.Instance.Init();
        LuaNetwork.Instance.OnReceiveMessage("x", "{}", 2);
        // After Init, started holds 0, read back as a double because it is a Lua number.
        Assert.Equal(0.0, Convert.ToDouble(ReadLua.L2C.Lua["started"]));
        // receive got the command, message and length, concatenated here to "x{}2".
        Assert.Equal("x{}2", ReadLua.L2C.Lua["got"]);
    }

    [Fact]
    public void J54_ScreenCaptureReadsTheWholeScreen()
    {
        TestWorld.Begin();
        Texture2D tex = ScreenCapture.Capture();
        Assert.Equal(Screen.width, tex.width);
        Assert.Equal(Screen.height, tex.height);
    }

    [Fact]
    public void J55_RecordStopsByItselfAndPlaysBack()
    {
        TestWorld.Begin();
        MicroPhoneInput mic = MicroPhoneInput.getInstance();
        EngineLoop.RunFrames(1);
        bool ended = false, over = false;
        // The recording is 1 s long, and running 1.5 s of fixed steps lets it stop by itself
        // before SaveRecord is called.
        mic.StartRecord(1, () => ended = true);
        EngineLoop.RunFrames((int)(1.5f / Time.fixedDeltaTime));
        Assert.False(Microphone.IsRecording(null));
        mic.SaveRecord();
        Assert.True(ended);
        Assert.Equal(MicroPhoneInput._SamplingRate * 4, mic.GetClipData().Length);
        Assert.True(mic.PlayRecord(() => over = true));
        Assert.True(EngineLoop.RunUntil(() => over, 200));
    }

    [Fact]
    public void J56_TakenPhotoIsDeliveredOnceAndCancelReachesTheCaller()
    {
        TestWorld.Begin();
        string temp = Application.persistentDataPath + "/Zip/Star/temp/temp/";
        Directory.CreateDirectory(temp);
        // A 2×2 JPG is written into the temp folder, under the file name that the plugin message
        // passes.
        File.WriteAllBytes(temp + "shot.jpg", new Texture2D(2, 2).EncodeToJPG());
        int photos = 0, cancels = 0;
        MonoSingleton<PhotoController>.Instance.TakePhoto((tex, p) => photos++, () => cancels++, null, "shot.jpg");
        GameObject plugin = MonoSingleton<AndroidPluginController>.Instance.gameObject;
        plugin.SendMessage("OnChoosePhotoMessgae", "shot.jpg");
        Assert.True(EngineLoop.RunUntil(() => photos == 1, 100));
        // A second choose message for the same file does not call back again, so the photo is
        // delivered once.
        plugin.SendMessage("OnChoosePhotoMessgae", "shot.jpg");
        EngineLoop.RunFrames(5);
        Assert.Equal(1, photos);

        MonoSingleton<PhotoController>.Instance.OpenGallery((tex, p) => photos++, () => cancels++);
        // The cancel reaches the gallery caller's callback during SendMessage itself, with no
        // frames run.
        plugin.SendMessage("OnPhotoCancelMessage", "");
        Assert.Equal(1, cancels);
    }

    [Fact]
    public void J58_DirtyDataNotifiesListenersOnTheNextFrame()
    {
        TestWorld.Begin();
        RuntimeDataManager data = Data();
        var seen = new List<RuntimeDataBase>();
        // The handler is added twice, yet each change reaches it once, as the single entry in seen
        // shows below.
        data.AddUpdateEvent(seen.Add);
        data.AddUpdateEvent(seen.Add);
        RuntimePlayerData player = data.Get<RuntimePlayerData>();
        // An sSetGoldResp pushed through the network callback marks the player data dirty, and
        // listeners hear of it within the next frames.
        byte[] push = TestWorld.Frame("sSetGoldResp", new sSetGoldResp());
        Singleton<NetworkUtility>.Instance.NetworkCallbackAction(new BinaryReader(new MemoryStream(push)));
        EngineLoop.RunFrames(2);
        Assert.Equal(new RuntimeDataBase[] { player }, seen);
        // After a single removal no further notice arrives, even though the handler had been added
        // twice.
        data.RemoveUpdateEvent(seen.Add);
        Singleton<NetworkUtility>.Instance.NetworkCallbackAction(new BinaryReader(new MemoryStream(push)));
        EngineLoop.RunFrames(2);
        Assert.Single(seen);

        bool fired = false;
        // A timer whose time has already passed fires within two frames.
        Singleton<RuntimeTimerEventCenter>.Instance.RegisterEvent(MiscUtility.GetTimeLong() - 1, () => fired = true);
        EngineLoop.RunFrames(2);
        Assert.True(fired);
    }

    [Fact]
    public void J59_ToastShowsTextAndHidesAfterItsTimeout()
    {
        TestWorld.Begin();
        UIMessage toast = Toast();
        // The toast is shown for 1 s; after 1.5 s of fixed steps it is hidden, so no active label
        // remains.
        toast.Show("hello", 1);
        Assert.Equal("hello", ToastText());
        EngineLoop.RunFrames((int)(1.5f / Time.fixedDeltaTime));
        Assert.Null(ToastText());
    }

    [Fact]
    public void J60_TextAndCryptoUtilities()
    {
        string dir = TestWorld.Begin();
        // Both digests are the MD5 of "abc": the string helper gives upper-case hex and the file
        // helper gives lower-case.
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", EncryptHelper.MD5Encrypt("abc"));
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, "f.txt");
        File.WriteAllText(file, "abc");
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", EncryptHelper.GetMD5HashFromFile(file));
        var enc = new Enc();
        // Encoding and then decoding with utf8 returns the same mixed text.
        Assert.Equal("视视é", enc.decode(enc.encode("视视é", "utf8"), "utf8"));
        // Each UTF-8 byte, ASCII ones included, becomes % followed by two lower-case hex digits,
        // e.g. newline is %0a and b is %62.
        Assert.Equal("%e4%b8%ad%0a%62", HttpCommandUtility.UrlEncode("中\nb"));

        // The filter reads the shipped list (Resources/TextAsset/BadWords).
        Assert.True(Singleton<BadWordFilter>.Instance.HasBadWord("你这个笨蛋"));
        // A word right after a character that can start one ("s", "去") is found too.
        Assert.True(Singleton<BadWordFilter>.Instance.HasBadWord("s idiot"));
        Assert.True(Singleton<BadWordFilter>.Instance.HasBadWord("去白痴"));
        Assert.False(Singleton<BadWordFilter>.Instance.HasBadWord("so good"));
        // The replacement hides the word with one asterisk per letter: "stupid" has six letters,
        // so six stars.
        Assert.Equal("a ****** b", Singleton<BadWordFilter>.Instance.ReplaceBadWord("a stupid b"));
    }

    [Fact]
    public void J61_LoadTestLogsItsPlayersInAndCountsEveryStar()
    {
        TestWorld.Begin();
        TestWorld.StartServer();
        Roles();
        var harness = new GameObject("MultiplyTest").AddComponent<MultiplyTest>();
        // The harness's GUI fields are filled by their labels: the address, the port, one test run
        // and account range 61.
        GUI.Type("ip", "127.0.0.1");
        GUI.Type("端口号", TestWorld.TcpPort.ToString());
        GUI.Type("测试人次", "1");
        GUI.Type("测试账号段", "61");
        string log = Path.Combine(Application.dataPath, "log");
        // A player that asked for the stars of every tag ("全部") keeps the total that the server counts.
        var players = (List<TestObject>)typeof(MultiplyTest).GetField("TestList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(harness);
        FieldInfo total = typeof(TestObject).GetField("_CurrentTotalCount", BindingFlags.NonPublic | BindingFlags.Instance);
        // Start is pressed once. The loop then presses save-log on every frame with no button
        // pending, so the log file is rewritten while the players run.
        GUI.pressedButton = "开始";
        bool done = EngineLoop.RunUntil(() =>
        {
            GUI.pressedButton = GUI.pressedButton ?? "保存日志";
            // A player that asked for the star tags logs the server's list item by item.
            return File.Exists(log) && File.ReadAllText(log).Contains("[61001] Select role success!") && Array.IndexOf(File.ReadAllLines(log), "idol, band") >= 0
                && players.Exists(p => (int)total.GetValue(p) > 0);
        }, 600);
        // The totals are taken before the disconnect button is pressed and a frame is stepped.
        List<int> totals = players.ConvertAll(p => (int)total.GetValue(p));
        GUI.pressedButton = "断开连接";
        EngineLoop.Step();
        Assert.True(done);
        // Some player's total must equal the number of Star elements in the server's data file.
        Assert.Contains(XDocument.Load(Path.Combine(TestWorld.StartServer(), "GameData.xml")).Root.Elements("Star").Count(), totals);
    }

    [Fact]
    public void J62_ServerListConfigReadsTheServerPicker()
    {
        TestWorld.Begin();
        XmlTable("Server_List", "<S ID=\"1\" IP=\"127.0.0.1\" Port=\"9100\" Name=\"local\"/>");
        XmlTable("Server_TypeList", "<T ID=\"1\" Name=\"local\"/>");
        // The server list and its type list are both written before the config is first asked for
        // a server.
        Assert.Equal("127.0.0.1", Singleton<ServerListConfig>.Instance.GetServer(1).IP);
    }
}
