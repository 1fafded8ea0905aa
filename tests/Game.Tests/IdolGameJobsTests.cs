using System.Collections.Generic;
using System.IO;
using System.Linq;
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

    [Fact]
    public void J20_HallRequestsActivitiesAndMailAndTheIdolWalksToATapAndReactsToATapOnHerHead()
    {
        TestWorld.Begin();
        Idol.ToHall();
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
        // The action ends when she is back in her idle pose; the next double tap then returns her to the common mode.
        Assert.True(EngineLoop.RunUntil(() => reaction.ContainsState("Idle"), 60));
        Idol.Tap(new Vector3(640, 360, 0), 2);
        Assert.True(EngineLoop.RunUntil(() => idol.mISM.ContainsState("Common"), 10));
        Idol.NoneThrown();
    }

    [Fact]
    public void J21_TheActivityListOpensTheSignInCalendarSigningTicksTodayAndASecondSignInIsRefused()
    {
        TestWorld.Begin();
        UIFrameActivityMain main = null;
        UIFrameActivitySign sign = null;
        UIFrameActivityLogin login = null;
        UIFrameSystems systems = Idol.ToHall(ui =>
        {
            main = Frame<UIFrameActivityMain>(ui, "ActivityMain");
            UIActivityItem item = ScrollList<UIActivityItem>(main);
            item._ActivityName = Child<UILabel>(item, "Name");
            sign = Frame<UIFrameActivitySign>(ui, "ActivitySignEveryDay");
            UIActivitySignEveryDayItem day = ScrollList<UIActivitySignEveryDayItem>(sign);
            day._Day = Child<UILabel>(day, "Day");
            day._HaveDone = Child<UIToggle>(day, "Done");
            sign._SignButton = Child<UIButton>(sign, "Sign");
            login = Frame<UIFrameActivityLogin>(ui, "ActivityLogin");
            UIActivityAwardItem reward = ScrollList<UIActivityAwardItem>(login);
            reward._AwardName = Child<UILabel>(reward, "Day");
            reward._HaveDone = Child<UIToggle>(reward, "Done");
        });
        Assert.True(EngineLoop.RunUntil(() => Data<RuntimeActivityData>()._FeastList != null, 1000));
        systems.OnFriend();
        UIItemCollection items = main.GetComponentInChildren<UIItemCollection>();
        Assert.True(EngineLoop.RunUntil(() => items.GetCount() == 3, 10));
        Assert.Equal(new[] { "每日签到", "首充奖励", "登录奖励" }, items._Items.ConvertAll(i => ((UIActivityItem)i)._ActivityName.text));

        // The daily sign-in shows this month's calendar, nothing ticked; signing claims today's award and ticks a day.
        items.GetItem(0).OnClickItem(null);
        UIItemCollection days = sign.GetComponentInChildren<UIItemCollection>();
        Assert.True(EngineLoop.RunUntil(() => days.GetCount() == System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month), 10));
        Assert.DoesNotContain(days._Items, d => ((UIActivitySignEveryDayItem)d)._HaveDone.value);
        sign.OnSign();
        Assert.True(EngineLoop.RunUntil(() => ((UIActivitySignEveryDayItem)days.GetItem(0))._HaveDone.value, 1000));
        Assert.NotEqual(0, Data<RuntimeActivityData>().GetFeastKind(1).awarded);
        // The login rewards, which the server has none of, show no day claimed by the sign-in.
        systems.OnFriend();
        items.GetItem(2).OnClickItem(null);
        UIItemCollection rewards = login.GetComponentInChildren<UIItemCollection>();
        Assert.True(EngineLoop.RunUntil(() => rewards.GetCount() == days.GetCount(), 10));
        Assert.DoesNotContain(rewards._Items, d => ((UIActivityAwardItem)d)._HaveDone.value);

        // Signing again the same day is refused: the game logs the error table's text, and nothing throws.
        List<string> logged = TestWorld.Logged();
        sign.OnSign();
        bool refused = EngineLoop.RunUntil(() => logged.Contains("未知错误"), 1000);
        EngineLoop.RunFrames(10);
        Assert.True(refused);
        Idol.NoneThrown();
    }

    /// <summary>A frame of type T named name under a screen, as its prefab holds it.</summary>
    static T Frame<T>(GameObject ui, string name) where T : UIFrameBase
    {
        return TestWorld.Child(ui, name).AddComponent<T>();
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

    /// <summary>The hall's mail frames as its prefab holds them: the list with its rows, and the detail with its award rows.</summary>
    static UIFrameMailDetail MailFrames(GameObject hall, out UIFrameMail list)
    {
        list = Frame<UIFrameMail>(hall, "MailList");
        UIMailItem row = ScrollList<UIMailItem>(list);
        row._Title = Child<UILabel>(row, "Title");
        row._From = Child<UILabel>(row, "From");
        row._Date = Child<UILabel>(row, "Date");
        row._StateSprite = Child<UISpriteKVHelper>(row, "State");
        UIFrameMailDetail detail = Frame<UIFrameMailDetail>(hall, "MailDetail");
        detail._Title = Child<UILabel>(detail, "Title");
        detail._Body = Child<UILabel>(detail, "Body");
        UIMailAwardItem award = ScrollList<UIMailAwardItem>(detail);
        award._Name = Child<UILabel>(award, "Name");
        award._Amount = Child<UILabel>(award, "Amount");
        award._IconSprite = Child<UISpriteKVHelper>(award, "Icon");
        return detail;
    }

    [Fact]
    public void J22_MailListShowsTheServersMailAndItsAwardIsClaimedOnce()
    {
        TestWorld.Begin();
        UIFrameMail list = null;
        UIFrameMailDetail detail = null;
        UIFrameSystems systems = Idol.ToHall(hall => detail = MailFrames(hall, out list));

        systems.OnMail();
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
        // Claimed again, it is refused.
        got = null;
        Singleton<NetworkUtility>.Instance.GetCmd<GetMailAwardCmd>().RegisterListen(claim);
        detail.OnGetAward();
        Assert.True(EngineLoop.RunUntil(() => got != null, 1000));
        Assert.NotEqual(0, error);
        Idol.NoneThrown();
    }

    [Fact]
    public void J23_BuyVipStaysUnpaid()
    {
        TestWorld.Begin();
        UIFrameVIP vip = null;
        Idol.ToHall(hall => vip = Frame<UIFrameVIP>(hall, "VIP"));
        sBuyVipResp got = null;
        Singleton<NetworkUtility>.Instance.GetCmd<VipCmd>().RegisterListen((r, c) => got = r as sBuyVipResp);
        vip.OnBuyVIP();
        Assert.True(EngineLoop.RunUntil(() => got != null, 1000));
        Assert.Equal(0, Data<RuntimePlayerData>().GetCurrentRole().vip);
        Idol.NoneThrown();
    }

    [Fact]
    public void J24_MusicToggleIsSaved()
    {
        TestWorld.Begin();
        UIFrameSetup setup = null;
        UIFrameSystems systems = Idol.ToHall(hall =>
        {
            setup = Frame<UIFrameSetup>(hall, "Setup");
            setup._MusicToggle = Child<UIToggle>(setup, "Music");
            setup._MusicToggle.onChange.Add(new EventDelegate(setup.OnToggleMusic));
        });
        systems.OnSetup();
        Assert.True(setup._MusicToggle.value);
        setup._MusicToggle.gameObject.SendMessage("OnClick");
        Assert.False(MonoSingleton<SoundManager>.Instance.IsMusicOn());
        Assert.Equal(0, PlayerPrefs.GetInt("MusicOn", 1));
        Idol.NoneThrown();
    }

    [Fact]
    public void J26_TripNamesTheDestinationAndShowsItsReward()
    {
        TestWorld.Begin();
        UIFrameTrip trip = null;
        UIFrameTripReward reward = null;
        UIFrameCollection frames = null;
        // The trip scene: its system and screen, the destination frame with its list and the reward frame.
        TestWorld.Scenes["trip"] = () =>
        {
            new GameObject("Trip").AddComponent<TripSystem>();
            var ui = new GameObject("TripUI");
            ui.SetActive(false);
            trip = Frame<UIFrameTrip>(ui, "Trip");
            ScrollList<UIItemBase>(trip);
            trip._DestinationName = Child<UILabel>(trip, "Destination");
            reward = trip._Reward = Frame<UIFrameTripReward>(ui, "Reward");
            reward.Rarity = Child<UISpriteKVHelper>(reward, "Rarity");
            reward.equipName = Child<UILabel>(reward, "Name");
            reward.equipNum = Child<UILabel>(reward, "Num");
            reward.equipDec = Child<UILabel>(reward, "Desc");
            frames = ui.AddComponent<UIFrameCollection>();
            frames._DefaultShowFrame = "Trip";
            ui.SetActive(true);
        };
        Idol.ToHall().OnTravel();
        Assert.True(EngineLoop.RunUntil(() => trip != null && trip._DestinationName.text != "", 600));
        Assert.Equal("伦敦", trip._DestinationName.text);
        trip.Next();
        Assert.Equal("洛杉矶", trip._DestinationName.text);

        // Ten days in Los Angeles: the server draws each day's award from the destination's (its piece 3).
        trip.OnTenDayTrip();
        Assert.True(EngineLoop.RunUntil(() => frames.GetCurrentShowName() == "Reward", 1000));
        Assert.Equal("好莱坞", reward.equipName.text);
        Assert.Equal("山上的好莱坞标志", reward.equipDec.text);
        Assert.Equal("1", reward.equipNum.text);
        Assert.Equal(10, Data<RuntimeTripData>()._CurrentAward.award.Count);
        Idol.NoneThrown();
    }

    [Fact]
    public void J25_TheAlbumSceneShowsTheServersAlbumsInABookPerLevelATapTurnsToTheNextAndARepairedOneGivesItsAward()
    {
        TestWorld.Begin();
        var books = new List<AlbumBook>();
        // The album scenes: the set (scene/album), then the system's scene with its three books (a page template each)
        // and the camera path to them.
        int loads = 0;
        TestWorld.Scenes["album"] = () =>
        {
            if (++loads == 1)
            {
                Idol.Set(new Vector3(0, 1, -3), Quaternion.identity);
                return;
            }
            GameObject system = new GameObject("Album");
            system.SetActive(false);
            foreach (var lv in new[] { AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_4, AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_9, AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_16 })
            {
                AlbumBook book = TestWorld.Child(system, "Book" + (int)lv).AddComponent<AlbumBook>();
                book._BookLv = lv;
                book.gameObject.AddComponent<Animator>();
                book._Cover = TestWorld.Child(book.gameObject, "Cover");
                book._PagesContainer = TestWorld.Child(book.gameObject, "Pages");
                book._PagePrefab = new GameObject("Page");
                book._PagePrefab.SetActive(false);
                book._PagePrefab.AddComponent<Animator>();
                AlbumPicture page = book._PagePrefab.AddComponent<AlbumPicture>();
                page._Background = TestWorld.Child(book._PagePrefab, "Background");
                page._FrontPieceContainer = TestWorld.Child(book._PagePrefab, "Pieces");
                books.Add(book);
            }
            system.AddComponent<AlbumSystem>()._BookList = books;
            system.SetActive(true);
            new GameObject("CameraPathStatic").AddComponent<CameraPath>();
        };
        UIFrameSystems systems = Idol.ToHall();
        systems.OnAlbum();
        Assert.True(EngineLoop.RunUntil(() => TestWorld.Loaded.Contains("album"), 600));
        RuntimeAlbumData album = Data<RuntimeAlbumData>();
        // The server's albums, one book each by the pieces their calbums row needs.
        Assert.True(EngineLoop.RunUntil(() => album._CurrentAlbumsDic.Count == 3, 1000));
        Assert.Equal(new long[] { 1 }, album._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_4].Keys);
        Assert.Equal(new long[] { 2 }, album._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_9].Keys);
        Assert.Equal(new long[] { 3 }, album._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_16].Keys);
        // Each book holds a page per album of its level.
        EngineLoop.RunFrames(2);
        Assert.All(books, b => Assert.Equal(1, b._PagesContainer.transform.childCount));
        // A tap turns to the next book, a swipe to the left opens it.
        Idol.Tap(new Vector3(640, 360, 0));
        Idol.Swipe(FingerGestures.SwipeDirection.Left);
        EngineLoop.Step();
        Assert.True(books[1].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Base Layer.ToOpen"));

        // The award is refused before the repair (no screen sends these); each change comes back as the sSetAlbumResp push.
        int refused = 0;
        album.GetAwardFromServer(1);
        Singleton<NetworkUtility>.Instance.GetCmd<AwardFromAlbumCmd>().RegisterListen((r, c) => refused = c);
        Assert.True(EngineLoop.RunUntil(() => refused != 0, 1000));
        album.StartRepairAlbum(1);
        Assert.True(EngineLoop.RunUntil(() => album._CurrentAlbumsDic[1].repaired, 1000));
        album.GetAwardFromServer(1);
        Assert.True(EngineLoop.RunUntil(() => album._CurrentAlbumsDic[1].awarded, 1000));
        Assert.Same(album._CurrentAlbumsDic[1], album._LvAlbumDic[AlbumPiece.ENUM_ALBUMPIECE_LV.EAPLV_4][1]);
        Idol.NoneThrown();
    }

    [Fact]
    public void J29_FreeRefreshListsNoticesAndATakenOneRecordsUntilSpedUpThenPublishesItsWork()
    {
        TestWorld.Begin();
        UIFrameMail list = null;
        UIFrameMailDetail detail = null;
        UIFrameSystems systems = null;
        Idol.Hall(hall => detail = MailFrames(hall, out list), s => systems = s);
        GameObject backdrop = null;
        Camera camera = null;
        UIFrameNotificationChoose choose = null;
        UIFrameNotificationReceiveList offers = null;
        UINotifySignItem sign = null;
        UIFrameNotificationRecordList records = null;
        UIFrameRecording recording = null;
        UIFrameRecordFinish finish = null;
        UIFrameNotificationOpus works = null;
        UIFrameNotificationTalk talk = null;
        // The notification scene: its logic and backdrop (a textured quad), and the screen with its UI camera and
        // its frames: the choice, the offers and the sign item, the taken notices, the recording and its finish,
        // the works and the talk.
        TestWorld.Scenes["Notification"] = () =>
        {
            backdrop = new GameObject("Backdrop");
            backdrop.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Unlit/Texture"));
            new GameObject("Notification").AddComponent<NotificationLogic>()._SceneBg = backdrop;
            GameObject ui = Idol.Screen("NotificationUI", "Choose");
            camera = TestWorld.Child(ui.transform.parent.gameObject, "Camera").AddComponent<Camera>();
            camera.orthographic = true;
            camera.gameObject.AddComponent<UICamera>();
            choose = Frame<UIFrameNotificationChoose>(ui, "Choose");
            offers = Frame<UIFrameNotificationReceiveList>(ui, "ReceiveList");
            UINotificationItem offer = ScrollList<UINotificationItem>(offers);
            offer.AcceptIcon = Child<UISprite>(offer, "Accepted");
            offer.mTypeIcon = Child<UISpriteKVHelper>(offer, "Type");
            offers.AcceptLabel = Child<UILabel>(offers, "Accepted");
            offers.PayLabel = Child<UILabel>(offers, "Pay");
            offers.RemainLabel = Child<UILabel>(offers, "Remain");
            offers.FreeUpdateLabel = Child<UILabel>(offers, "Free");
            sign = Frame<UINotifySignItem>(ui, "SignItem");
            sign.mNameLabel = Child<UILabel>(sign, "Name");
            sign.mTypeIcon = Child<UISpriteKVHelper>(sign, "Type");
            sign.SignBtn = Child<UIButton>(sign, "Sign");
            sign.RefuseBtn = Child<UIButton>(sign, "Refuse");
            sign.CloseBtn = Child<UIButton>(sign, "Close");
            records = Frame<UIFrameNotificationRecordList>(ui, "RecordList");
            ScrollList<UIRecordItem>(records);
            recording = Frame<UIFrameRecording>(ui, "Recording");
            recording.NoticeNameLabel = Child<UILabel>(recording, "Name");
            recording.TimerLabel = Child<UILabel>(recording, "Timer");
            finish = Frame<UIFrameRecordFinish>(ui, "RecordFinish");
            works = Frame<UIFrameNotificationOpus>(ui, "Opus");
            UIOpusItem work = ScrollList<UIOpusItem>(works);
            work._NameLabel = Child<UILabel>(work, "Name");
            works.transform.Find("Panel/Grid").gameObject.AddComponent<UICenterOnChild>();
            works.PublishingPanel = TestWorld.Child(works.gameObject, "Publishing");
            works.OpusListPanel = TestWorld.Child(works.gameObject, "List");
            works._TimeLabel = Child<UILabel>(works, "Time");
            works._OpusProgress = Child<UISlider>(works, "Progress");
            works._MusicHot = Child<UILabelKVHelper>(works, "MusicHot");
            works._MovieHot = Child<UILabelKVHelper>(works, "MovieHot");
            works._VarHot = Child<UILabelKVHelper>(works, "VarietyHot");
            works._MusicHotBg = Child<UISpriteKVHelper>(works, "MusicHotBg");
            works._MovieHotBg = Child<UISpriteKVHelper>(works, "MovieHotBg");
            works._VarHotBg = Child<UISpriteKVHelper>(works, "VarietyHotBg");
            talk = Frame<UIFrameNotificationTalk>(ui, "Talk");
            talk._Content = Child<UILabel>(talk, "Content");
            ui.AddComponent<NotificationUI>();
            ui.transform.parent.gameObject.SetActive(true);
        };
        MonoSingleton<UIFrameTip>.Instance.TipPrefab = Tip();
        // The map with the hall's gate on the right and the notices' gate on the left.
        Idol.ToMap(map =>
        {
            TestWorld.Character<MainCharacterBehavior>(map.transform);
            Idol.Gate(2.5f, GameStateController.ENUM_GAMESTATE.EGS_HALL, "home", "100001");
            Idol.Gate(-2.5f, GameStateController.ENUM_GAMESTATE.EGS_NOTIFICATION, "", "");
        });

        // A notice costs 100 gold to sign and to record (cnotices' stuff); the role's gold comes from the news mail's
        // gift, claimed in the hall.
        Idol.WalkIn(796);
        Assert.True(EngineLoop.RunUntil(() => systems != null && systems.gameObject.activeInHierarchy, 600));
        long gold = Data<RuntimePlayerData>().GetCurrentRole().gold;
        systems.OnMail();
        UIItemCollection mails = list.GetComponentInChildren<UIItemCollection>();
        Assert.True(EngineLoop.RunUntil(() => mails.GetCount() == 2, 1000));
        mails.GetItem(1).OnClickItem(null);
        Assert.True(EngineLoop.RunUntil(() => detail._Title.text == "News", 100));
        detail.OnGetAward();
        Assert.True(EngineLoop.RunUntil(() => Data<RuntimePlayerData>().GetCurrentRole().gold == gold + 100, 1000));
        // Back to the map and through the notices' gate.
        systems.OnBigMap();
        Assert.True(EngineLoop.RunUntil(() => TestWorld.Loaded.Count(n => n == "Map") == 2, 600));
        Idol.WalkIn(484);
        Assert.True(EngineLoop.RunUntil(() => choose != null && choose.gameObject.activeInHierarchy, 600));
        RuntimeNotifyData notify = Data<RuntimeNotifyData>();
        // The list starts empty, so the free refresh brings the server's offers.
        Assert.True(EngineLoop.RunUntil(() => notify.OtherNotices.Count == 2, 1000));
        Assert.True(EngineLoop.RunUntil(() => notify._HotRsp != null && notify._OpusList != null, 1000));
        Assert.Equal(3, notify._HotRsp.sing);

        // The offers, one opened and signed: its talk read, the tip's button goes back to the offers.
        choose.OnReceive();
        UIItemCollection offered = offers.GetComponentInChildren<UIItemCollection>();
        Assert.True(EngineLoop.RunUntil(() => offered.GetCount() == 2, 100));
        Assert.Equal(new[] { 1, 2 }, offered._Items.ConvertAll(i => ((UINotificationItem)i).Cid).OrderBy(c => c));
        offered._Items.Find(i => ((UINotificationItem)i).Cid == 1).OnClickItem(null);
        Assert.True(EngineLoop.RunUntil(() => sign.mNameLabel.text == "电影试镜", 100));
        sign.OnSign();
        ReadTalk(talk);
        // The talk's backdrop is the office (Story_TalkScene 1, bundle story/office).
        Assert.Equal("office", backdrop.GetComponent<Renderer>().sharedMaterial.mainTexture.name);
        Transform ok = null;
        Assert.True(EngineLoop.RunUntil(() => (ok = camera.transform.Find("Tip(Clone)/BeiJing-BG/Middle-BT")) != null, 1000));
        ok.gameObject.SendMessage("OnClick");
        Assert.True(EngineLoop.RunUntil(() => offers.gameObject.activeSelf && offers.AcceptLabel.text.StartsWith("1/"), 100));

        // The taken notice recorded: its talk read, it is due after the notice's recording time.
        offers.OnReturn();
        choose.OnRecord();
        Assert.True(EngineLoop.RunUntil(() => records.GetComponentInChildren<UIItemCollection>().GetCount() == 1, 100));
        records.OnRecordBtnClick();
        ReadTalk(talk);
        Assert.True(EngineLoop.RunUntil(() => recording.gameObject.activeSelf, 1000));
        Assert.InRange(notify.CurRecordingNotice.finishTime - MiscUtility.GetTimeLong(), 55, 60);
        // The recording frame shows the notice and the time left; speeding it up finishes it.
        Assert.Equal("电影试镜", recording.NoticeNameLabel.text);
        Assert.NotEmpty(recording.TimerLabel.text);
        recording.OnAccelerationRecord();
        Assert.True(EngineLoop.RunUntil(() => notify.CurFinishNotice != null, 1000));
        Assert.Equal(1, notify.CurFinishNotice.cid);
        Assert.Null(notify.CurRecordingNotice);
        // Its finishing story is told (Story_StoryTalk), then the finish frame, whose OK goes back to the choice.
        Assert.True(EngineLoop.RunUntil(() => talk.gameObject.activeInHierarchy && talk._Content.text != "", 100));
        ReadTalk(talk);
        Assert.True(EngineLoop.RunUntil(() => finish.gameObject.activeSelf, 100));
        finish.OnSure();

        // The finished notice gives its work (opus 1); a tap on it starts its publishing, which runs until it is due.
        Assert.True(EngineLoop.RunUntil(() => notify._OpusList.Count == 1, 1000));
        choose.OnOpus();
        UIItemCollection opuses = works.GetComponentInChildren<UIItemCollection>();
        Assert.True(EngineLoop.RunUntil(() => opuses.GetCount() == 1, 100));
        Assert.Equal(1, ((sOpus)opuses.GetItem(0).GetData()).cid);
        works.OnOpusClick(opuses.GetItem(0));
        Assert.True(EngineLoop.RunUntil(() => works.PublishingPanel.activeSelf, 1000));
        Assert.InRange(notify._CurrentPublishingOpus.finishTime - MiscUtility.GetTimeLong(), 55, 60);
        Idol.NoneThrown();
    }

    /// <summary>
    /// Reads a notices' talk of two lines as a user does: a tap shows the typed line whole, the next moves on to the
    /// second line, and after it ends the talk.
    /// </summary>
    static void ReadTalk(UIFrameNotificationTalk talk)
    {
        Assert.True(EngineLoop.RunUntil(() => talk.gameObject.activeInHierarchy, 100));
        string first = null;
        for (int line = 0; line < 2; line++)
        {
            // The line starts to type out.
            EngineLoop.RunFrames(2);
            talk.OnNextTalk();
            EngineLoop.RunFrames(6);
            Assert.True(line == 1 || talk._Content.text.EndsWith("\n"));
            Assert.NotEqual(first, talk._Content.text);
            first = talk._Content.text;
            talk.OnNextTalk();
        }
    }

    /// <summary>The tip box prefab that UIFrameTip puts up: its three buttons with their labels and its text.</summary>
    static GameObject Tip()
    {
        GameObject tip = new GameObject("Tip");
        GameObject box = TestWorld.Child(tip, "BeiJing-BG");
        foreach (string name in new[] { "Left-BT", "Middle-BT", "Right-BT" })
            Child<UILabel>(TestWorld.Child(box, name).AddComponent<UIButton>(), "Label");
        TestWorld.Child(box, "TiShiWenZi-Label").AddComponent<UILabel>();
        Object.DontDestroyOnLoad(tip);
        return tip;
    }

    [Fact]
    public void J31_SentTextFloatsAboveThePlayer()
    {
        TestWorld.Begin();
        ChatUI ui = null;
        UIFollowTarget follow = null;
        HUDText text = null;
        // The chat scene as it holds them: the logic with both characters, its set, and the screen with the player's HUD and the input.
        TestWorld.Scenes["Chat"] = () =>
        {
            ChatLogic logic = Idol.Scene<ChatLogic, MainCharacterBehavior>("Chat");
            logic.gameObject.AddComponent<SceneBehavior>();
            TestWorld.Character<AICharacterBehavior>(logic.transform);
            GameObject hud = new GameObject("MainHud");
            follow = hud.AddComponent<UIFollowTarget>();
            text = hud.AddComponent<HUDText>();
            ui = new GameObject("ChatUI").AddComponent<ChatUI>();
            ui.MainHud = hud;
            ui.Input = new GameObject("Input").AddComponent<UIInput>();
        };
        Idol.ThroughGate(GameStateController.ENUM_GAMESTATE.EGS_CHAT, "", "");

        // The player's model loads from its bundle; the HUD then follows it.
        Assert.True(EngineLoop.RunUntil(() => follow != null && follow.target != null, 600));
        Assert.Equal("female(Clone)", follow.target.name);
        ui.Input.value = "hi";
        ui.OnSendText();
        Assert.Equal("hi", text.GetComponentInChildren<UILabel>().text);
        Assert.Equal("", ui.Input.value);
        EngineLoop.RunFrames(10);
        Idol.NoneThrown();
    }

    [Fact]
    public void J33_LeaderboardTapShowsTheSubmittedScoresThenUsesTheCache()
    {
        // A Flappy round that the player plays from the game hall (as J34): started from its guide, the fish sinks
        // and the round is scored by the server, which then pushes the player's place.
        Idol.Watch();
        FlappyExercise round = MiniGameJobsTests.Flappy();
        FlappyGuideFrameUI guide = (FlappyGuideFrameUI)MiniGameJobsTests.Frames().Get("Guide");
        Assert.True(EngineLoop.RunUntil(() => guide.gameObject.activeSelf, 1000));
        EngineLoop.RunFrames(3);
        MiniGameJobsTests.Start(guide);
        FlappyResultFrameUI result = (FlappyResultFrameUI)MiniGameJobsTests.Frames().Get("Result");
        Assert.True(EngineLoop.RunUntil(() => result._curRank.text != "", 1000));
        // The server's best of the player (the run's rounds of this role included).
        string best = result._HighestScoreNum.text;
        Assert.True(int.Parse(best) >= int.Parse(result._curScoreNum.text));

        EntryBillFrame bill = null;
        EntryBillButton button = null;
        // Back in the game entry: its set (scene/album) holds the camera looking down on the board; its scene holds
        // the system, the screen with its leaderboard frame, and the board's leaderboard button (layer UI) for the game.
        TestWorld.Scenes["album"] = () => Idol.Set(new Vector3(0, 10, 0), Quaternion.Euler(90, 0, 0));
        TestWorld.Scenes["gameentry"] = () =>
        {
            new GameObject("GameEntry").AddComponent<GameEntrySystem>();
            GameObject root = new GameObject("GameEntryUI");
            root.SetActive(false);
            root.AddComponent<UIFrameCollection>();
            bill = Frame<EntryBillFrame>(root, "Bill");
            bill.myItem = Child<GameEntryBillItem>(bill, "Mine");
            bill.myItem.scoreLabel = Child<UILabel>(bill.myItem, "Score");
            foreach (string name in new[] { "First", "Second" })
            {
                GameEntryBillItem row = Child<GameEntryBillItem>(bill, name);
                row.nameLabel = Child<UILabel>(row, "Name");
                row.scoreLabel = Child<UILabel>(row, "Score");
                bill.items.Add(row);
            }
            root.AddComponent<GameEntryUI>().Menu = new GameObject("Menu");
            root.SetActive(true);
            GameObject board = new GameObject("Board");
            board.layer = LayerMask.NameToLayer("UI");
            board.AddComponent<BoxCollider>().size = new Vector3(2, 0.2f, 2);
            button = board.AddComponent<EntryBillButton>();
            button.gameID = round.gameID;
            button.progress = Child<UISlider>(button, "Progress");
            button.Award1Helper = Child<UISpriteKVHelper>(button, "Award1");
            button.Award2Helper = Child<UISpriteKVHelper>(button, "Award2");
            button.Award3Helper = Child<UISpriteKVHelper>(button, "Award3");
            // A box per threshold of the game's level (its cgames row's exps).
            foreach (string box in new[] { "Box1", "Box2" })
                button.BoxsHelper.Add(Child<UISpriteKVHelper>(button, box));
        };
        // The screen's back button leads back to the game entry.
        GameStateController.Instance.GetCurrentUI<FlappyUI>().OnBack();
        Assert.True(EngineLoop.RunUntil(() => button != null, 600));
        EngineLoop.RunFrames(2);

        // A tap on the board's leaderboard button: the player's own row holds the best of the player's rounds, the
        // first row the best on the board (other players' rounds of the run may be on it too).
        Idol.Tap(new Vector3(640, 360, 0));
        Assert.True(EngineLoop.RunUntil(() => bill.myItem.scoreLabel.text == best, 1000));
        Assert.True(EngineLoop.RunUntil(() => bill.items[0].scoreLabel.text != "", 1000));
        Assert.True(bill.items[0].gameObject.activeSelf);
        Assert.True(int.Parse(bill.items[0].scoreLabel.text) >= int.Parse(best));
        // The game's row is at level 1, the first of the client's cgames rows.
        Assert.True(EngineLoop.RunUntil(() => Data<RuntimeGameRankData>().GetGameInfoData(round.gameID).lv == 1, 1000));
        Assert.True(bill.gameObject.activeSelf);
        Assert.False(button.GetFlushFlag());
        Idol.NoneThrown();
    }

    [Fact]
    public void J32_TakePhotoWritesPng()
    {
        string dir = TestWorld.Begin();
        PhotoUI ui = null;
        // The photo scene: the render texture fed by the camera device, its receiver and the screen.
        TestWorld.Scenes["Photo"] = () =>
        {
            RenderTextureHelper helper = new GameObject("RT").AddComponent<RenderTextureHelper>();
            helper._textureSize = new Vector2(4, 4);
            RenderTextureReceiver receiver = new GameObject("Receiver").AddComponent<RenderTextureReceiver>();
            receiver.RenderTextureSrc = helper;
            ui = new GameObject("PhotoUI").AddComponent<PhotoUI>();
            ui._SrcTextureReceive = receiver;
        };
        Idol.ThroughGate(GameStateController.ENUM_GAMESTATE.EGS_PHOTO, "", "");
        Assert.True(EngineLoop.RunUntil(() => ui != null, 600));
        EngineLoop.RunFrames(2);
        ui.OnTakePhoto();
        Assert.Single(Directory.GetFiles(Path.Combine(dir, "Persistent", "Photo"), "AllStarPhoto_*.png"));
        Idol.NoneThrown();
    }
}

/// <summary>
/// The way into the idol game as a user goes: the login from the start, up to AR Upload, its exit button to the
/// world map, and on from there; the scenes on the way filled as the game's scene files hold them.
/// </summary>
static class Idol
{
    /// <summary>
    /// Logs in, presses AR Upload's exit and waits for the world map: its logic scene holds a MapLogic (filled further
    /// by fill), the map's camera looking down on the ground (layer ScenePhysics) and the map's screen.
    /// </summary>
    public static MapLogic ToMap(System.Action<MapLogic> fill = null)
    {
        MapLogic logic = null;
        TestWorld.GameScenes();
        // The parts of the role's outfit, each a skinned mesh named after it (as J57).
        foreach (string part in new[] { "hair", "top", "glove", "pants", "shoe" })
            TestWorld.Prefabs["female_" + part] = TestWorld.Model;
        // The idol's model: she stands on the ground (her body's box), and her head reacts to taps.
        TestWorld.Prefabs["female"] = go =>
        {
            TestWorld.Model(go);
            BoxCollider body = go.AddComponent<BoxCollider>();
            body.size = new Vector3(0.5f, 1.7f, 0.5f);
            body.center = new Vector3(0, 0.85f, 0);
            // Her controller: the common pose and the action Shy settle into the idle one.
            go.GetComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { next = { ["Common"] = "Idle", ["Shy"] = "Idle" } };
            go.AddComponent<RootMotion.FinalIK.LookAtIK>();
            go.AddComponent<RootMotion.FinalIK.FullBodyBipedIK>();
            // The part a tap on the head reacts to.
            GameObject head = TestWorld.Child(go, "HeadReaction");
            head.transform.localPosition = new Vector3(0, 1.5f, 0);
            head.AddComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 0.4f);
            head.AddComponent<CharacterReactionPart>().PartName = "Head";
        };
        TestWorld.Scenes["Map"] = () =>
        {
            logic = new GameObject("Map").AddComponent<MapLogic>();
            Set(new Vector3(0, 10, 0), Quaternion.Euler(90, 0, 0));
            TestWorld.Screen<MapUI>("MapUI");
            if (fill != null)
                fill(logic);
        };
        Watch();
        TestWorld.LogIn();
        Object.FindObjectOfType<ARUploadUI>().OnExit();
        Assert.True(EngineLoop.RunUntil(() => TestWorld.Loaded.Contains("Map") && logic != null, 600));
        return logic;
    }

    /// <summary>
    /// Through the world map's home gate to the home hall (see ThroughGate). The Hall logic scene holds the
    /// HallLogic with the idol (MainCharacterBehavior), its camera and ground, and the hall's screen with its frames
    /// collection, the Systems menu shown first, and the frames fill puts under it; returns the Systems menu.
    /// </summary>
    public static UIFrameSystems ToHall(System.Action<GameObject> fill = null)
    {
        UIFrameSystems systems = null;
        Hall(fill, s => systems = s);
        ThroughGate(GameStateController.ENUM_GAMESTATE.EGS_HALL, "home", "100001");
        Assert.True(EngineLoop.RunUntil(() => systems != null && systems.gameObject.activeInHierarchy, 600));
        // The user waits to see her.
        Assert.True(EngineLoop.RunUntil(() => GameStateController.Instance.GetLogicInstance<HallLogic>() is HallLogic hall && hall.GetMainCharacter() != null && hall.GetMainCharacter().mISM != null, 100));
        return systems;
    }

    /// <summary>
    /// The Hall logic scene: the HallLogic with the idol (MainCharacterBehavior), its camera and ground, and the
    /// hall's screen with its frames collection, the Systems menu shown first (handed to got), and the frames fill
    /// puts under it.
    /// </summary>
    public static void Hall(System.Action<GameObject> fill, System.Action<UIFrameSystems> got)
    {
        TestWorld.Scenes["Hall"] = () =>
        {
            Scene<HallLogic, MainCharacterBehavior>("Hall");
            GameObject ui = Screen("HallUI", "Systems");
            got(TestWorld.Child(ui, "Systems").AddComponent<UIFrameSystems>());
            fill?.Invoke(ui);
            ui.AddComponent<HallUI>();
            ui.transform.parent.gameObject.SetActive(true);
        };
    }

    /// <summary>
    /// Logs in and goes to the world map, whose scene holds the player's idol and, beside her, a gate (a
    /// SceneTransferPoint) to the given state, scene and event: a tap on it walks her in, and it switches there.
    /// </summary>
    public static void ThroughGate(GameStateController.ENUM_GAMESTATE state, string scene, string eventId)
    {
        ToMap(logic =>
        {
            TestWorld.Character<MainCharacterBehavior>(logic.transform);
            Gate(2.5f, state, scene, eventId);
        });
        WalkIn(796);
    }

    /// <summary>A gate of the map as its scene holds it: a SceneTransferPoint at x to the given state, scene and event.</summary>
    public static void Gate(float x, GameStateController.ENUM_GAMESTATE state, string scene, string eventId)
    {
        GameObject gate = new GameObject("Gate");
        gate.transform.position = new Vector3(x, 0, 0);
        gate.AddComponent<BoxCollider>().size = new Vector3(2, 4, 2);
        SceneTransferPoint point = gate.AddComponent<SceneTransferPoint>();
        point.TargetGameState = state;
        point.TargetAssetSceneName = scene;
        point.TargetSceneEventID = eventId;
    }

    /// <summary>Once the map's idol stands ready, a tap on a gate at screen x (under the map's camera, 2.5 to the right is 796) walks her into it.</summary>
    public static void WalkIn(float x)
    {
        MapLogic map = null;
        Assert.True(EngineLoop.RunUntil(() => (map = GameStateController.Instance.GetLogicInstance<MapLogic>()) != null && map.GetMainCharacter() != null && map.GetMainCharacter().mISM != null, 600));
        Tap(new Vector3(x, 360, 0));
    }

    /// <summary>A screen's object under an inactive UI root and panel, with its frames collection showing first the frame named; the caller adds frames and screen, then wakes the root.</summary>
    public static GameObject Screen(string name, string first)
    {
        var root = new GameObject("UIRoot");
        root.SetActive(false);
        root.AddComponent<UIRoot>();
        root.AddComponent<UIPanel>();
        GameObject ui = TestWorld.Child(root, name);
        ui.AddComponent<UIFrameCollection>()._DefaultShowFrame = first;
        return ui;
    }

    /// <summary>A logic scene as the idol-game scenes hold it: the logic with the player's character, a main camera and the ground.</summary>
    public static L Scene<L, C>(string name) where L : BaseLogic where C : CharacterBehavior
    {
        L logic = new GameObject(name).AddComponent<L>();
        TestWorld.Character<C>(logic.transform);
        Set(new Vector3(0, 1.5f, -4), Quaternion.identity);
        return logic;
    }

    /// <summary>A 3D set as a scene holds it: the main camera where given, and the ground (layer ScenePhysics).</summary>
    public static void Set(Vector3 camera, Quaternion rotation)
    {
        GameObject cam = new GameObject("Camera");
        cam.AddComponent<Camera>();
        cam.tag = "MainCamera";
        cam.transform.position = camera;
        cam.transform.rotation = rotation;
        GameObject ground = new GameObject("Ground");
        ground.layer = LayerMask.NameToLayer("ScenePhysics");
        ground.AddComponent<BoxCollider>().size = new Vector3(100, 0.1f, 100);
    }

    /// <summary>A swipe, as FingerGestures sends it to the scene's logic.</summary>
    public static void Swipe(FingerGestures.SwipeDirection direction)
    {
        GameStateController.Instance.GetLogicInstance<BaseLogic>().SendMessage("OnSwipe", new SwipeGesture { Direction = direction });
    }

    /// <summary>The exceptions logged since the start (ToMap).</summary>
    public static readonly List<string> Thrown = new List<string>();

    /// <summary>From now on, the exceptions logged are kept (see NoneThrown).</summary>
    public static void Watch()
    {
        Thrown.Clear();
        Application.logMessageReceived -= Log;
        Application.logMessageReceived += Log;
    }

    /// <summary>Asserts that nothing was thrown and logged since the start.</summary>
    public static void NoneThrown()
    {
        Assert.True(Thrown.Count == 0, string.Join("\n", Thrown.Distinct()));
    }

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
