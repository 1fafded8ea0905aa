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
        GameObject hud = new GameObject("MainHud");
        hud.AddComponent<UIFollowTarget>();
        HUDText text = hud.AddComponent<HUDText>();
        ChatUI ui = new GameObject("ChatUI").AddComponent<ChatUI>();
        ui.MainHud = hud;
        ui.Input = new GameObject("Input").AddComponent<UIInput>();
        ui.OnMainCharacterLoaded(new GameObject("Player"), null);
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
