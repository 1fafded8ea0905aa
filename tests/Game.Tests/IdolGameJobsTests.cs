using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using AllStarProto;
using UnityEngine;
using Xunit;

/// <summary>The idol-game jobs J20 to J33: home hall, activities, mail, VIP, settings, album, trip, avatar, training, notices, map, chat, photo and mini-game hall.</summary>
public class IdolGameJobsTests
{
    static T Data<T>() where T : RuntimeDataBase
    {
        return MonoSingleton<RuntimeDataManager>.Instance.Get<T>();
    }

    /// <summary>
    /// Connects the command channel to the server stand-in and registers the runtime data as
    /// RuntimeDataManager.Initialize does, without the role table its InitializeData reads.
    /// </summary>
    static void Connect()
    {
        TestWorld.Connect();
        Register();
    }

    static void Register()
    {
        typeof(RuntimeDataManager).GetMethod("RegisterAllRuntimeDataClass", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(MonoSingleton<RuntimeDataManager>.Instance, null);
    }

    [Fact]
    public void J20_HallRequestsActivitiesAndMailAndTheIdolWalksToATapAndReactsToATapOnHerHead()
    {
        TestWorld.Begin();
        Idol.ToHall(null, "Systems");
        Assert.True(EngineLoop.RunUntil(() => Data<RuntimeActivityData>()._FeastList != null && Data<RuntimeMailData>()._MailList != null, 1000));
        // The hall's music comes from the bundle audio/base.
        AudioSource music = MonoSingleton<SoundManager>.Instance.GetComponent<AudioSource>();
        Assert.True(EngineLoop.RunUntil(() => music.isPlaying, 100));
        Assert.Equal("home", music.clip.name);

        // A tap on the floor walks her there.
        var idol = (MainCharacterBehavior)GameStateController.Instance.GetLogicInstance<BaseLogic>().GetMainCharacter();
        Assert.True(EngineLoop.RunUntil(() => idol.mISM != null && idol.mISM.ContainsState("Common"), 100));
        ISMStateMachine<CharacterBehavior> common = idol.mISM.GetFromDic<CharacterCommonState>("Common").GetISM();
        Idol.Tap(new Vector3(640, 60, 0));
        Assert.True(common.ContainsState("MoveTo"));
        Assert.True(EngineLoop.RunUntil(() => common.ContainsState("Idle"), 600));
        Assert.True(idol.mCharacterObject.transform.position.z < -0.5f);

        // A double tap on her switches to the reaction mode; a tap on her head then plays its row of
        // Character_ReactionMainScene, the action Shy.
        Idol.Tap(new Vector3(640, 360, 0), 2);
        Assert.True(EngineLoop.RunUntil(() => idol.mISM.ContainsState("ReactionMainScene"), 10));
        EngineLoop.RunFrames(70);
        Idol.Tap(new Vector3(640, 360, 0));
        ISMStateMachine<CharacterBehavior> reaction = idol.mISM.GetFromDic<CharacterReactionMainSceneState>("ReactionMainScene").GetISM();
        Assert.True(EngineLoop.RunUntil(() => reaction.ContainsState("ActionOnce"), 10));
        Assert.True(idol.ControllerBehavior.GetCurrentBodyState().IsName("Base Layer.Actions.Shy"));
        Assert.Empty(Idol.Thrown);
    }

    [Fact]
    public void J21_SignInClaimsTodaysAward()
    {
        TestWorld.Begin();
        Connect();
        Data<RuntimeActivityData>().DoAllRequestFromServer();
        Assert.True(EngineLoop.RunUntil(() => Data<RuntimeActivityData>()._FeastList != null, 1000));
        new GameObject("ActivitySignEveryDay").AddComponent<UIFrameActivitySign>().OnSign();
        Assert.True(EngineLoop.RunUntil(() => Data<RuntimeActivityData>().GetFeastKind(1) != null && Data<RuntimeActivityData>().GetFeastKind(1).awarded != 0, 1000));

        TestWorld.Tables("ProtoConfig");
        var template = new GameObject("ActivityItem").AddComponent<UIActivityItem>();
        template._ActivityName = TestWorld.Child(template.gameObject, "Name").AddComponent<UILabel>();
        var main = new GameObject("ActivityMain");
        main.SetActive(false);
        UIItemCollection items = ScrollList(main);
        items._ItemsTemplate = template;
        main.AddComponent<UIFrameActivityMain>();
        main.SetActive(true);
        main.GetComponent<UIFrameActivityMain>().StartFill(null);
        EngineLoop.RunFrames(2);
        Assert.Equal(new[] { "每日签到", "首充奖励", "登录奖励" }, items._Items.ConvertAll(i => ((UIActivityItem)i)._ActivityName.text));
    }

    /// <summary>The list children of a scroll frame: grid, panel and item collection.</summary>
    static UIItemCollection ScrollList(GameObject frame)
    {
        GameObject list = TestWorld.Child(frame, "List");
        list.AddComponent<UIGrid>();
        list.AddComponent<UIPanel>();
        UIItemCollection items = list.AddComponent<UIItemCollection>();
        items._Items = new List<UIItemBase>();
        return items;
    }

    /// <summary>A scroll list in a frame as its prefab holds it: panel, grid and item collection, with a row template of type T.</summary>
    static T ScrollList<T>(UIFrameBase frame) where T : UIItemBase
    {
        GameObject panel = TestWorld.Child(frame.gameObject, "Panel");
        panel.AddComponent<UIPanel>();
        GameObject grid = TestWorld.Child(panel, "Grid");
        grid.AddComponent<UIGrid>();
        UIItemCollection list = grid.AddComponent<UIItemCollection>();
        list._Items = new System.Collections.Generic.List<UIItemBase>();
        list._ItemsTemplate = new GameObject("Row").AddComponent<T>();
        return (T)list._ItemsTemplate;
    }

    static T Child<T>(Component parent, string name) where T : Component
    {
        return TestWorld.Child(parent.gameObject, name).AddComponent<T>();
    }

    [Fact]
    public void J22_MailListShowsTheServersMailAndItsAwardIsClaimedOnce()
    {
        TestWorld.Begin();
        TestWorld.Tables("XmlConfig");
        TestWorld.Tables("ProtoConfig");
        Connect();
        // The hall, which asks for the mail as it starts (J20), and its frames "MailList" and "MailDetail".
        new GameObject("Hall").AddComponent<HallLogic>();
        GameObject hall = new GameObject("HallUI");
        hall.SetActive(false);
        UIFrameCollection frames = hall.AddComponent<UIFrameCollection>();
        UIFrameMail list = TestWorld.Child(hall, "MailList").AddComponent<UIFrameMail>();
        UIMailItem row = ScrollList<UIMailItem>(list);
        row._Title = Child<UILabel>(row, "Title");
        row._From = Child<UILabel>(row, "From");
        row._Date = Child<UILabel>(row, "Date");
        row._StateSprite = Child<UISpriteKVHelper>(row, "State");
        UIFrameMailDetail detail = TestWorld.Child(hall, "MailDetail").AddComponent<UIFrameMailDetail>();
        detail._Title = Child<UILabel>(detail, "Title");
        detail._Body = Child<UILabel>(detail, "Body");
        UIMailAwardItem award = ScrollList<UIMailAwardItem>(detail);
        award._Name = Child<UILabel>(award, "Name");
        award._Amount = Child<UILabel>(award, "Amount");
        award._IconSprite = Child<UISpriteKVHelper>(award, "Icon");
        hall.SetActive(true);

        frames.Show("MailList");
        UIItemCollection rows = list.GetComponentInChildren<UIItemCollection>();
        Assert.True(EngineLoop.RunUntil(() => rows.GetCount() == 2, 1000));
        Assert.Equal("Welcome", ((UIMailItem)rows.GetItem(0))._Title.text);
        rows.GetItem(0).OnClickItem(null);
        Assert.True(EngineLoop.RunUntil(() => detail._Title.text == "Welcome", 100));
        Assert.True(EngineLoop.RunUntil(() => detail.GetComponentInChildren<UIItemCollection>().GetCount() == 2, 100));

        sAwardMailResp got = null;
        int error = -1;
        NetworkCommandBase.OnReceiveDelegate claim = (r, c) => { got = r as sAwardMailResp; error = c; };
        Singleton<NetworkUtility>.Instance.GetCmd<GetMailAwardCmd>().RegisterListen(claim);
        detail.OnGetAward();
        Assert.True(EngineLoop.RunUntil(() => got != null, 1000));
        Assert.Equal("welcome", got.name);
        Assert.Equal(0, error);
        // Claimed again, it is refused; asked again, the server's list has the mail without its award.
        got = null;
        Singleton<NetworkUtility>.Instance.GetCmd<GetMailAwardCmd>().RegisterListen(claim);
        detail.OnGetAward();
        Assert.True(EngineLoop.RunUntil(() => got != null, 1000));
        Assert.NotEqual(0, error);
        var claimed = Data<RuntimeMailData>()._MailList;
        Data<RuntimeMailData>().GetMailFromServer();
        Assert.True(EngineLoop.RunUntil(() => Data<RuntimeMailData>()._MailList != claimed, 1000));
        Assert.Null(Data<RuntimeMailData>()._MailList[0].award);
    }

    [Fact]
    public void J23_BuyVipStaysUnpaid()
    {
        TestWorld.Begin();
        Connect();
        sBuyVipResp got = null;
        Singleton<NetworkUtility>.Instance.GetCmd<VipCmd>().RegisterListen((r, c) => got = r as sBuyVipResp);
        Data<RuntimePlayerData>().SetCurrentRole(new sRole { id = 1, name = "idol" });
        new GameObject("VIP").AddComponent<UIFrameVIP>().OnBuyVIP();
        Assert.True(EngineLoop.RunUntil(() => got != null, 1000));
        Assert.Equal(0, Data<RuntimePlayerData>().GetCurrentRole().vip);
    }

    [Fact]
    public void J24_MusicToggleIsSaved()
    {
        TestWorld.Begin();
        UIFrameSetup setup = new GameObject("Setup").AddComponent<UIFrameSetup>();
        UIToggle toggle = new GameObject("Music").AddComponent<UIToggle>();
        toggle.value = true;
        toggle.onChange.Add(new EventDelegate(setup.OnToggleMusic));
        toggle.gameObject.SendMessage("OnClick");
        Assert.False(MonoSingleton<SoundManager>.Instance.IsMusicOn());
        Assert.Equal(0, PlayerPrefs.GetInt("MusicOn", 1));
    }

    [Fact]
    public void J26_TripNamesTheDestinationAndShowsItsReward()
    {
        TestWorld.Begin();
        TestWorld.Tables("ProtoConfig");
        using (TcpClient server = TestWorld.Link())
        {
            Register();
            var ui = new GameObject("TripUI");
            ui.SetActive(false);
            UIFrameTrip trip = TestWorld.Child(ui, "Trip").AddComponent<UIFrameTrip>();
            ScrollList(trip.gameObject);
            trip._DestinationName = TestWorld.Child(trip.gameObject, "Destination").AddComponent<UILabel>();
            UIFrameTripReward reward = trip._Reward = TestWorld.Child(ui, "Reward").AddComponent<UIFrameTripReward>();
            reward.Rarity = TestWorld.Child(reward.gameObject, "Rarity").AddComponent<UISpriteKVHelper>();
            reward.equipName = TestWorld.Child(reward.gameObject, "Name").AddComponent<UILabel>();
            reward.equipNum = TestWorld.Child(reward.gameObject, "Num").AddComponent<UILabel>();
            reward.equipDec = TestWorld.Child(reward.gameObject, "Desc").AddComponent<UILabel>();
            UIFrameCollection frames = ui.AddComponent<UIFrameCollection>();
            frames._DefaultShowFrame = "Trip";
            ui.SetActive(true);
            EngineLoop.Step();
            Assert.Equal("伦敦", trip._DestinationName.text);
            trip.Next();
            Assert.Equal("洛杉矶", trip._DestinationName.text);

            trip.OnTenDayTrip();
            BinaryReader reader = TestWorld.NextPacket(server.GetStream());
            MsgHead head = NetworkUtility.UnpackHeaderPkg(reader);
            var req = (sTripReq)NetworkUtility.serializer.Deserialize(new MemoryStream(reader.ReadBytes((int)head.len)), null, typeof(sTripReq));
            Assert.Equal(2, req.cid);
            Assert.Equal(10, req.num);
            // The server draws the reward from the destination's awards in the same table.
            sCTrip destination = Singleton<TravelConfig>.Instance.GetCTrip(req.cid);
            var resp = new sTripResp();
            resp.award.Add(destination.awards[0]);
            resp.weight9.Add(destination.weight9);
            server.GetStream().Write(TestWorld.Frame("sTripResp", resp));
            Assert.True(EngineLoop.RunUntil(() => frames.GetCurrentShowName() == "Reward", 1000));
            Assert.Equal("好莱坞", reward.equipName.text);
            Assert.Equal("山上的好莱坞标志", reward.equipDec.text);
            Assert.Equal("1", reward.equipNum.text);
        }
    }

    [Fact]
    public void J25_ServerAlbumsReplaceTheSampleAlbumsAndARepairedOneGivesItsAward()
    {
        TestWorld.Begin();
        TestWorld.Tables("ProtoConfig");
        Connect();
        new GameObject("Logic").AddComponent<MiscSystemLogic>();
        new GameObject("Album").AddComponent<AlbumSystem>();
        RuntimeAlbumData album = Data<RuntimeAlbumData>();
        Assert.Equal(4, album._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_4].Count);
        // The server's albums, one book each by the pieces their calbums row needs.
        Assert.True(EngineLoop.RunUntil(() => album._CurrentAlbumsDic.Count == 3, 1000));
        Assert.Equal(new long[] { 1 }, album._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_4].Keys);
        Assert.Equal(new long[] { 2 }, album._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_9].Keys);
        Assert.Equal(new long[] { 3 }, album._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_16].Keys);

        // The award is refused before the repair; each change comes back as the sSetAlbumResp push.
        int refused = 0;
        album.GetAwardFromServer(1);
        Singleton<NetworkUtility>.Instance.GetCmd<AwardFromAlbumCmd>().RegisterListen((r, c) => refused = c);
        Assert.True(EngineLoop.RunUntil(() => refused != 0, 1000));
        album.StartRepairAlbum(1);
        Assert.True(EngineLoop.RunUntil(() => album._CurrentAlbumsDic[1].repaired, 1000));
        album.GetAwardFromServer(1);
        Assert.True(EngineLoop.RunUntil(() => album._CurrentAlbumsDic[1].awarded, 1000));
        Assert.Same(album._CurrentAlbumsDic[1], album._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_4][1]);
    }

    [Fact]
    public void J29_FreeRefreshListsNoticesAndATakenOneRecordsUntilSpedUpThenPublishesItsWork()
    {
        TestWorld.Begin();
        TestWorld.Tables("ProtoConfig");
        Connect();
        RuntimeNotifyData notify = Data<RuntimeNotifyData>();
        new GameObject("Notification").AddComponent<NotificationLogic>();
        // The list starts empty, so the free refresh brings the server's offers.
        Assert.True(EngineLoop.RunUntil(() => notify.OtherNotices.Count == 2, 1000));
        Assert.Equal(new[] { 1, 2 }, notify.OtherNotices.ConvertAll(n => n.cid).OrderBy(c => c));
        Assert.True(EngineLoop.RunUntil(() => notify._HotRsp != null && notify._OpusList != null, 1000));
        Assert.Equal(3, notify._HotRsp.sing);

        // Signed as UINotifySignItem.ReqSign sends it, then recorded: due after the notice's recording time.
        bool signed = false;
        Singleton<NetworkUtility>.Instance.GetCmd<DoAcceptNotifyCmd>().Send(1, (r, c) => signed = c == 0);
        Assert.True(EngineLoop.RunUntil(() => signed, 1000));
        bool started = false;
        notify.ReqStartRecordNotice(1, (r, c) => started = true);
        Assert.True(EngineLoop.RunUntil(() => started, 1000));
        Assert.InRange(notify.CurRecordingNotice.finishTime - MiscUtility.GetTimeLong(), 55, 60);

        // The recording frame shows the notice and the time left; speeding it up finishes it.
        var frame = new GameObject("Recording");
        frame.SetActive(false);
        UIFrameRecording recording = frame.AddComponent<UIFrameRecording>();
        recording.NoticeNameLabel = TestWorld.Child(frame, "Name").AddComponent<UILabel>();
        recording.TimerLabel = TestWorld.Child(frame, "Timer").AddComponent<UILabel>();
        frame.SetActive(true);
        Assert.Equal("电影试镜", recording.NoticeNameLabel.text);
        Assert.NotEmpty(recording.TimerLabel.text);
        recording.OnAccelerationRecord();
        Assert.True(EngineLoop.RunUntil(() => notify.CurFinishNotice != null, 1000));
        Assert.Equal(1, notify.CurFinishNotice.cid);
        Assert.Null(notify.CurRecordingNotice);

        // The finished notice gives its work (opus 1), whose publishing then runs until it is due.
        Assert.True(EngineLoop.RunUntil(() => notify._OpusList.Count == 1, 1000));
        Assert.Equal(1, notify._OpusList[0].cid);
        bool publishing = false;
        notify.StartOpus(notify._OpusList[0].id, true, (r, c) => publishing = c == 0);
        Assert.True(EngineLoop.RunUntil(() => publishing, 1000));
        Assert.InRange(notify._CurrentPublishingOpus.finishTime - MiscUtility.GetTimeLong(), 55, 60);
    }

    [Fact]
    public void J31_SentTextFloatsAboveThePlayer()
    {
        TestWorld.Begin();
        TestWorld.Tables("ProtoConfig");
        TestWorld.Tables("XmlConfig");
        MonoSingleton<RuntimeDataManager>.Instance.Initialize();
        Data<RuntimePlayerData>().SetCurrentRole(new sRole { id = 1, cid = Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig()[0].id });
        // The chat scene as it holds them: the logic with both characters, and the screen with the player's HUD and the input.
        ChatLogic logic = new GameObject("Chat").AddComponent<ChatLogic>();
        logic.gameObject.AddComponent<SceneBehavior>();
        TestWorld.Character<MainCharacterBehavior>(logic.transform);
        TestWorld.Character<AICharacterBehavior>(logic.transform);
        GameObject hud = new GameObject("MainHud");
        UIFollowTarget follow = hud.AddComponent<UIFollowTarget>();
        HUDText text = hud.AddComponent<HUDText>();
        ChatUI ui = new GameObject("ChatUI").AddComponent<ChatUI>();
        ui.MainHud = hud;
        ui.Input = new GameObject("Input").AddComponent<UIInput>();
        GameStateController.Instance.Logic_UI_Pair();

        // The player's model loads from its bundle; the HUD then follows it.
        Assert.True(EngineLoop.RunUntil(() => follow.target != null, 100));
        Assert.Equal("female(Clone)", follow.target.name);
        ui.Input.value = "hi";
        ui.OnSendText();
        Assert.Equal("hi", text.GetComponentInChildren<UILabel>().text);
        Assert.Equal("", ui.Input.value);
    }

    [Fact]
    public void J33_LeaderboardTapShowsTheSubmittedScoresThenUsesTheCache()
    {
        TestWorld.Begin();
        Connect();
        // A round of game 7 that scored 12, sent as the round protocol (J34) sends it.
        bool scored = false;
        Singleton<NetworkUtility>.Instance.GetCmd<ExerciseStartCmd>().Send(7, (r, c) => { });
        Singleton<NetworkUtility>.Instance.GetCmd<ExerciseCmd>().Send(12, (r, c) => scored = true);
        Assert.True(EngineLoop.RunUntil(() => scored, 1000));
        new GameObject("Logic").AddComponent<MiscSystemLogic>();
        GameStateController.Instance.Logic_UI_Pair();
        new GameObject("Camera").AddComponent<Camera>().tag = "MainCamera";
        GameObject root = new GameObject("GameEntryUI");
        root.SetActive(false);
        EntryBillFrame bill = new GameObject("Bill").AddComponent<EntryBillFrame>();
        bill.transform.parent = root.transform;
        bill.myItem = new GameObject("Mine").AddComponent<GameEntryBillItem>();
        bill.myItem.scoreLabel = bill.myItem.gameObject.AddComponent<UILabel>();
        foreach (string name in new[] { "First", "Second" })
        {
            GameEntryBillItem row = Child<GameEntryBillItem>(bill, name);
            row.nameLabel = Child<UILabel>(row, "Name");
            row.scoreLabel = Child<UILabel>(row, "Score");
            bill.items.Add(row);
        }
        GameEntryUI ui = root.AddComponent<GameEntryUI>();
        ui.Menu = new GameObject("Menu");
        root.SetActive(true);
        EntryBillButton button = new GameObject("Board").AddComponent<EntryBillButton>();
        button.gameID = 7;
        ui.Bill(button.gameObject);
        Assert.True(EngineLoop.RunUntil(() => bill.myItem.scoreLabel.text == "12", 1000));
        Assert.True(EngineLoop.RunUntil(() => bill.items[0].scoreLabel.text == "12", 1000));
        // The game's row is at level 1, the first of the client's cgames rows.
        Assert.True(EngineLoop.RunUntil(() => Data<RuntimeGameRankData>().GetGameInfoData(7).lv == 1, 1000));
        Assert.False(bill.items[1].gameObject.activeSelf);
        Assert.True(bill.gameObject.activeSelf);
        Assert.False(button.GetFlushFlag());
    }

    [Fact]
    public void J32_TakePhotoWritesPng()
    {
        string dir = TestWorld.Begin();
        RenderTextureHelper helper = new GameObject("RT").AddComponent<RenderTextureHelper>();
        helper._textureSize = new Vector2(4, 4);
        RenderTextureReceiver receiver = new GameObject("Receiver").AddComponent<RenderTextureReceiver>();
        receiver.RenderTextureSrc = helper;
        PhotoUI ui = new GameObject("PhotoUI").AddComponent<PhotoUI>();
        ui._SrcTextureReceive = receiver;
        EngineLoop.RunFrames(2);
        ui.OnTakePhoto();
        Assert.Single(Directory.GetFiles(Path.Combine(dir, "Persistent", "Photo"), "AllStarPhoto_*.png"));
    }
}

/// <summary>
/// The way into the idol game as a user goes: the login from the start, up to AR Upload, its exit button to the
/// world map, and on from there; the scenes on the way filled as the game's scene files hold them.
/// </summary>
static class Idol
{
    /// <summary>The AR Upload screen as its bundle scene holds it, only as far as its Start and exit button need.</summary>
    static void Upload()
    {
        var bar = MonoSingleton<GlobalPrefabs>.Instance._GlobalNavigation.GetComponent<GlobalNavigation>();
        bar._DownloadBtn = Tab(bar, "Download");
        bar._UploadBtn = Tab(bar, "Upload");
        bar._SetupBtn = Tab(bar, "Setup");
        ARUploadUI ui = TestWorld.Screen<ARUploadUI>("ARUploadUI", "Scene");
        ui._ShareObj = TestWorld.Child(ui.gameObject, "Share");
        ui._UIInput = TestWorld.Child(ui.gameObject, "Input").AddComponent<UIInput>();
    }

    static UIButton Tab(GlobalNavigation bar, string name)
    {
        GameObject go = TestWorld.Child(bar.gameObject, name);
        go.AddComponent<UIToggle>();
        return go.AddComponent<UIButton>();
    }

    /// <summary>
    /// Logs in, presses AR Upload's exit and waits for the world map: its logic scene holds a MapLogic (filled further
    /// by fill), the map's camera looking down on the ground (layer ScenePhysics) and the map's screen.
    /// </summary>
    public static MapLogic ToMap(System.Action<MapLogic> fill = null)
    {
        MapLogic logic = null;
        TestWorld.GameScenes();
        TestWorld.Scenes["aruploads"] = Upload;
        TestWorld.Scenes["Map"] = () =>
        {
            logic = new GameObject("Map").AddComponent<MapLogic>();
            GameObject cam = new GameObject("MapCamera");
            cam.AddComponent<Camera>();
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(0, 10, 0);
            cam.transform.rotation = Quaternion.Euler(90, 0, 0);
            GameObject ground = new GameObject("Ground");
            ground.layer = LayerMask.NameToLayer("ScenePhysics");
            ground.AddComponent<BoxCollider>().size = new Vector3(100, 0.1f, 100);
            TestWorld.Screen<MapUI>("MapUI");
            if (fill != null)
                fill(logic);
        };
        TestWorld.LogIn();
        Thrown.Clear();
        Application.logMessageReceived -= Log;
        Application.logMessageReceived += Log;
        Object.FindObjectOfType<ARUploadUI>().OnExit();
        Assert.True(EngineLoop.RunUntil(() => TestWorld.Loaded.Contains("Map") && logic != null, 600));
        return logic;
    }

    /// <summary>
    /// Through the world map to the home hall: the map holds the player's idol standing in its home gate (a
    /// SceneTransferPoint, defaults home / 100001), which switches as she enters it. The Hall logic scene holds the
    /// HallLogic with the idol (MainCharacterBehavior), its camera and ground, and the hall's screen with the frames
    /// given; fill puts what else it holds.
    /// </summary>
    public static HallUI ToHall(System.Action<GameObject> fill, params string[] frames)
    {
        HallUI ui = null;
        TestWorld.Prefabs["female"] = go =>
        {
            TestWorld.Model(go);
            BoxCollider body = go.AddComponent<BoxCollider>();
            body.size = new Vector3(0.5f, 1.7f, 0.5f);
            body.center = new Vector3(0, 0.85f, 0);
            // Her controller: the common pose settles into the idle one.
            go.GetComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { next = { ["Common"] = "Idle" } };
            go.AddComponent<RootMotion.FinalIK.LookAtIK>();
            go.AddComponent<RootMotion.FinalIK.FullBodyBipedIK>();
            // The part a tap on the head reacts to.
            GameObject head = TestWorld.Child(go, "HeadReaction");
            head.transform.localPosition = new Vector3(0, 1.5f, 0);
            head.AddComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 0.4f);
            head.AddComponent<CharacterReactionPart>().PartName = "Head";
        };
        TestWorld.Scenes["Hall"] = () =>
        {
            Scene<HallLogic, MainCharacterBehavior>("Hall");
            ui = TestWorld.Screen<HallUI>("HallUI", frames);
            fill?.Invoke(ui.gameObject);
        };
        ToMap(logic =>
        {
            TestWorld.Character<CharacterBehavior>(logic.transform);
            GameObject gate = new GameObject("WORLDMAP_HOMELAND");
            gate.AddComponent<BoxCollider>().size = new Vector3(2, 4, 2);
            gate.AddComponent<SceneTransferPoint>().TargetGameState = GameStateController.ENUM_GAMESTATE.EGS_HALL;
        });
        Assert.True(EngineLoop.RunUntil(() => ui != null, 600));
        return ui;
    }

    /// <summary>A logic scene as the idol-game scenes hold it: the logic with the player's character, a main camera and the ground.</summary>
    public static L Scene<L, C>(string name) where L : BaseLogic where C : CharacterBehavior
    {
        L logic = new GameObject(name).AddComponent<L>();
        TestWorld.Character<C>(logic.transform);
        GameObject cam = new GameObject("Camera");
        cam.AddComponent<Camera>();
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 1.5f, -4);
        GameObject ground = new GameObject("Ground");
        ground.layer = LayerMask.NameToLayer("ScenePhysics");
        ground.AddComponent<BoxCollider>().size = new Vector3(100, 0.1f, 100);
        return logic;
    }

    /// <summary>The exceptions logged since the login.</summary>
    public static readonly List<string> Thrown = new List<string>();

    static void Log(string text, string trace, LogType type)
    {
        if (type == LogType.Exception)
            Thrown.Add(text + " " + trace);
    }

    /// <summary>The mini role of the map as the Map scene holds it: planet controller and MapRole.</summary>
    public static MapRole MiniRole(MapLogic logic)
    {
        GameObject mini = TestWorld.Child(logic.gameObject, "MiniRole");
        mini.AddComponent<ObjectPlanetController>();
        return mini.AddComponent<MapRole>();
    }

    /// <summary>A one-finger tap at a screen point, as FingerGestures sends it to the scene's logic.</summary>
    public static void Tap(Vector3 at, int taps = 1)
    {
        Input.mousePosition = at;
        GameStateController.Instance.GetLogicInstance<BaseLogic>().SendMessage(taps == 2 ? "OnDoubleTap" : "OnTap", new TapGesture { Taps = taps });
    }
}
