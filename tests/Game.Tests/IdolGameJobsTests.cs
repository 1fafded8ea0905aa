using System.IO;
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
        typeof(RuntimeDataManager).GetMethod("RegisterAllRuntimeDataClass", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(MonoSingleton<RuntimeDataManager>.Instance, null);
    }

    [Fact]
    public void J20_HallStartRequestsActivitiesAndMail()
    {
        TestWorld.Begin();
        Connect();
        new GameObject("Hall").AddComponent<HallLogic>();
        Assert.True(EngineLoop.RunUntil(() => Data<RuntimeActivityData>()._FeastList != null && Data<RuntimeMailData>()._MailList != null, 1000));
        // The hall's music comes from the bundle audio/base.
        AudioSource music = MonoSingleton<SoundManager>.Instance.GetComponent<AudioSource>();
        Assert.True(EngineLoop.RunUntil(() => music.isPlaying, 100));
        Assert.Equal("home", music.clip.name);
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
    }

    [Fact]
    public void J22_MailAwardButtonClaimsTheCurrentMail()
    {
        TestWorld.Begin();
        Connect();
        sAwardMailResp got = null;
        Singleton<NetworkUtility>.Instance.GetCmd<GetMailAwardCmd>().RegisterListen((r, c) => got = r as sAwardMailResp);
        Data<RuntimeMailData>()._CurrentMail = new sMail { name = "welcome" };
        new GameObject("MailDetail").AddComponent<UIFrameMailDetail>().OnGetAward();
        Assert.True(EngineLoop.RunUntil(() => got != null, 1000));
        Assert.Equal("welcome", got.name);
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
    public void J26_TripRewardArrives()
    {
        TestWorld.Begin();
        Connect();
        new GameObject("Trip").AddComponent<UIFrameTrip>().OnTenDayTrip();
        Assert.True(EngineLoop.RunUntil(() => Data<RuntimeTripData>()._CurrentAward != null, 1000));
    }

    [Fact]
    public void J25_AlbumServerDataReplacesTheSampleAlbums()
    {
        TestWorld.Begin();
        Connect();
        new GameObject("Logic").AddComponent<MiscSystemLogic>();
        new GameObject("Album").AddComponent<AlbumSystem>();
        Assert.NotEmpty(Data<RuntimeAlbumData>()._LvAlbumDic);
        Assert.True(EngineLoop.RunUntil(() => Data<RuntimeAlbumData>()._LvAlbumDic.Count == 0, 1000));
    }

    [Fact]
    public void J29_EmptyNoticeListStartsAFreeRefresh()
    {
        TestWorld.Begin();
        Connect();
        bool refreshed = false;
        Singleton<NetworkUtility>.Instance.GetCmd<UpdateNotifyListCmd>().RegisterListen((r, c) => refreshed = true);
        new GameObject("Notification").AddComponent<NotificationLogic>();
        Assert.True(EngineLoop.RunUntil(() => refreshed, 1000));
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
    public void J33_LeaderboardTapFetchesRanksThenUsesTheCache()
    {
        TestWorld.Begin();
        Connect();
        new GameObject("Logic").AddComponent<MiscSystemLogic>();
        GameStateController.Instance.Logic_UI_Pair();
        GameObject root = new GameObject("GameEntryUI");
        root.SetActive(false);
        EntryBillFrame bill = new GameObject("Bill").AddComponent<EntryBillFrame>();
        bill.transform.parent = root.transform;
        bill.myItem = new GameObject("Mine").AddComponent<GameEntryBillItem>();
        bill.myItem.scoreLabel = bill.myItem.gameObject.AddComponent<UILabel>();
        GameEntryUI ui = root.AddComponent<GameEntryUI>();
        ui.Menu = new GameObject("Menu");
        root.SetActive(true);
        EntryBillButton button = new GameObject("Board").AddComponent<EntryBillButton>();
        button.gameID = 7;
        ui.Bill(button.gameObject);
        Assert.True(EngineLoop.RunUntil(() => bill.myItem.scoreLabel.text == "0", 1000));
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
