using System.Collections.Generic;
using System.IO;
using AllStarProto;
using UnityEngine;
using Xunit;

/// <summary>The model jobs: J57 character loading, and the screens built on it, J27 avatar shop, J28 training, J30 world map, each reached from the login.</summary>
public class ModelJobsTests
{
    [Fact]
    public void J27_ShopListsPartsPreviewsOneBuysItAndListsItAsOwnedAndTheRoleWearsIt()
    {
        TestWorld.Begin();
        AvatarUI ui = null;
        CharacterBehavior idol = null;
        UIToggle buyTab = null, haveTab = null, suitTab = null;
        // The avatar scene: the logic with the idol and its set, and the shop screen with its tabs, list and button.
        TestWorld.Scenes["Avatar"] = () =>
        {
            AvatarLogic logic = Idol.Scene<AvatarLogic, CharacterBehavior>("Avatar");
            idol = logic.GetComponentInChildren<CharacterBehavior>();
            ui = new GameObject("AvatarUI").AddComponent<AvatarUI>();
            GameObject list = TestWorld.Child(ui.gameObject, "List");
            list.SetActive(false);
            list.AddComponent<UIScrollView>();
            ui._Collection = list.AddComponent<UIItemCollection>();
            ui._Collection._Items = new List<UIItemBase>();
            GameObject cell = new GameObject("Item");
            cell.AddComponent<UITexture>();
            ui._Collection._ItemsTemplate = cell.AddComponent<AvatarItem>();
            list.SetActive(true);
            ui._OperationBtn = TestWorld.Child(ui.gameObject, "Operation").AddComponent<UIButton>();
            ui._OperationLabel = TestWorld.Child(ui.gameObject, "OperationLabel").AddComponent<UILabel>();
            buyTab = TestWorld.Child(ui.gameObject, "Buy").AddComponent<UIToggle>();
            buyTab.onChange.Add(new EventDelegate(ui.OnSwitchBuyMode));
            haveTab = TestWorld.Child(ui.gameObject, "Have").AddComponent<UIToggle>();
            haveTab.onChange.Add(new EventDelegate(ui.OnSwitchHaveMode));
            suitTab = TestWorld.Child(ui.gameObject, "Suit").AddComponent<UIToggle>();
            suitTab.onChange.Add(new EventDelegate(ui.OnSwitchSuitMode));
        };
        Idol.ToHall().OnAvatar();
        Assert.True(EngineLoop.RunUntil(() => idol != null && idol.mCharacterObject != null, 600));
        RuntimePlayerData player = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>();

        buyTab.gameObject.SendMessage("OnClick");
        Assert.True(EngineLoop.RunUntil(() => ui._Collection.GetCount() > 0, 1000));
        ui._Collection.GetItem(0).OnClickItem(null);
        sCEquip hair = (sCEquip)ui._Collection.GetSeletData();
        Assert.Contains(idol.AvatarBehavior.CurrentAvatar._PartList, part => part.AssetName == hair.assetname);

        sBuyEquipResp bought = null;
        Singleton<NetworkUtility>.Instance.GetCmd<BuyAvatarCmd>().RegisterListen((r, c) => bought = r as sBuyEquipResp);
        ui.OnOperation();
        Assert.True(EngineLoop.RunUntil(() => bought != null, 1000));
        Assert.Equal(hair.id, bought.equip.cid);

        // The server keeps what was bought: the owned tab lists it.
        haveTab.gameObject.SendMessage("OnClick");
        Assert.True(EngineLoop.RunUntil(() => ui._Collection.GetCount() == 1 && ((sCEquip)ui._Collection.GetItem(0).GetData()).id == hair.id, 1000));

        // Clicked there, it is put on; leaving asks the server what the role wears, and goes back to the map.
        ui._Collection.GetItem(0).OnClickItem(null);
        Assert.True(EngineLoop.RunUntil(() => player.GetCurrentEquips().Exists(e => e.cid == hair.id), 1000));
        // Its owned suit tab: none.
        suitTab.gameObject.SendMessage("OnClick");
        Assert.True(EngineLoop.RunUntil(() => ui._Collection.GetCount() == 0, 1000));
        sGetRoleEquipResp wearing = null;
        Singleton<NetworkUtility>.Instance.GetCmd<GetRoleEquipCmd>().RegisterListen((r, c) => wearing = r as sGetRoleEquipResp);
        TestWorld.Loaded.Clear();
        ui.OnQuit();
        Assert.True(EngineLoop.RunUntil(() => wearing != null, 1000));
        Assert.Equal(new[] { hair.id }, wearing.equips.ConvertAll(e => e.cid));
        Assert.True(EngineLoop.RunUntil(() => GameStateController.Instance.GetLogicInstance<MapLogic>() is MapLogic map && map.GetMainCharacter()?.mISM != null, 600));

        // Quit from the map and signed in again (J7), the shop's suit tab asks the server again for the suits
        // owned: the answer that the first shop's tab kept went with the role.
        MonoSingleton<UIMessageChoose>.Instance._Prefab = StartupJobsTests.Dialog("Choose");
        StartupJobsTests.UICamera2D();
        StartupJobsTests.Login(Object.FindObjectOfType<MapUI>()).OnLoad();
        Assert.True(EngineLoop.RunUntil(() => Object.FindObjectOfType<ARUploadUI>() != null, 3000));
        Object.FindObjectOfType<ARUploadUI>().OnExit();
        Idol.WalkIn(796);
        Assert.True(EngineLoop.RunUntil(() => GameStateController.Instance.GetLogicInstance<HallLogic>() is HallLogic hall && hall.GetMainCharacter()?.mISM != null, 600));
        idol = null;
        Object.FindObjectOfType<UIFrameSystems>().OnAvatar();
        Assert.True(EngineLoop.RunUntil(() => idol != null && idol.mCharacterObject != null, 600));
        sGetEquipsResp suits = null;
        Singleton<NetworkUtility>.Instance.GetCmd<GetAvatarCmd>().RegisterListen((r, c) => suits = r as sGetEquipsResp);
        suitTab.gameObject.SendMessage("OnClick");
        Assert.True(EngineLoop.RunUntil(() => suits != null && suits.isSuit, 1000));
        // Leaving again, the role's equipment that the server answers is worn once more.
        ui.OnQuit();
        Assert.True(EngineLoop.RunUntil(() => player.GetCurrentEquips().Exists(e => e.cid == hair.id), 1000));
        Idol.NoneThrown();
    }

    [Fact]
    public void J28_TheChosenSkillTrainsForTheDataFilesTimeCannotBeSpedUpWithoutDiamondsAndItsResultShowsTheExpGained()
    {
        TestWorld.Begin();
        UIItemCollection rooms = null;
        TrainRoom room = null;
        Training training = null;
        TrainFinish finish = null;
        // The train scene: the logic with the trainee, the rooms of each kind, and the screen with its three frames.
        TestWorld.Scenes["Train"] = () =>
        {
            Idol.Scene<TrainLogic, TrainCharacterBehavior>("Train");
            GameObject set = new GameObject("Rooms");
            foreach (string name in new[] { "Company", "Music", "Movie", "Variety" })
                TestWorld.Child(set, name).AddComponent<Animator>();
            set.AddComponent<SceneCollection>();
            GameObject root = Idol.Screen("TrainUI", "TrainRoom");
            room = TestWorld.Child(root, "TrainRoom").AddComponent<TrainRoom>();
            room._CostTypeSprite = new UISprite[3];
            room._CostPriceLabel = new UILabel[3];
            for (int i = 0; i < 3; i++)
            {
                room._CostTypeSprite[i] = TestWorld.Child(room.gameObject, "Cost" + i).AddComponent<UISprite>();
                room._CostPriceLabel[i] = TestWorld.Child(room.gameObject, "Price" + i).AddComponent<UILabel>();
            }
            TestWorld.Child(room.gameObject, "Stars").AddComponent<UIStarToggleCollection>();
            room._Progress = TestWorld.Child(room.gameObject, "Progress").AddComponent<UISlider>();
            // The kinds side by side in a centring grid under the list.
            GameObject panel = TestWorld.Child(room.gameObject, "Panel");
            panel.AddComponent<UIPanel>();
            GameObject list = TestWorld.Child(panel, "List");
            GameObject grid = TestWorld.Child(list, "Grid");
            grid.AddComponent<UIGrid>();
            foreach (string kind in new[] { "Music", "Movie", "Var" })
                TestWorld.Child(grid, kind);
            grid.AddComponent<UICenterOnChild>();
            rooms = list.AddComponent<UIItemCollection>();
            rooms._Items = new List<UIItemBase>();
            training = TestWorld.Child(root, "Training").AddComponent<Training>();
            training.TimeProgress = TestWorld.Child(training.gameObject, "Time").AddComponent<UISlider>();
            training._FinishBtn = TestWorld.Child(training.gameObject, "Finish").AddComponent<UIButton>();
            training._AccelerateBtn = TestWorld.Child(training.gameObject, "Accelerate").AddComponent<UIButton>();
            finish = TestWorld.Child(root, "TrainFinish").AddComponent<TrainFinish>();
            GameObject stars = TestWorld.Child(finish.gameObject, "Stars");
            for (int i = 0; i < 5; i++)
                TestWorld.Child(stars, "Star" + i).AddComponent<UIToggle>();
            finish._StarCol = stars.AddComponent<UIStarToggleCollection>();
            finish._Progress = TestWorld.Child(finish.gameObject, "Progress").AddComponent<UISlider>();
            finish._CurrentTypeName = TestWorld.Child(finish.gameObject, "Type").AddComponent<UILabel>();
            finish._CurrentLvName = TestWorld.Child(finish.gameObject, "Lv").AddComponent<UILabel>();
            root.AddComponent<TrainUI>();
            root.transform.parent.gameObject.SetActive(true);
        };
        Idol.ThroughGate(GameStateController.ENUM_GAMESTATE.EGS_TRAIN, "train", "");
        Assert.True(EngineLoop.RunUntil(() => room != null && room.gameObject.activeInHierarchy, 600));
        RuntimeTrainData train = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>();
        EngineLoop.RunFrames(20);
        Assert.False(train.IsInTraining());

        // The list dragged to the music room, then its lowest training.
        UICenterOnChild center = rooms.GetComponentInChildren<UICenterOnChild>();
        center.transform.position -= center.transform.Find("Music").position - rooms.transform.parent.position;
        center.Recenter();
        // The server's data file makes a training take 2 s (it ships the client's cmisc EMC_TRAIN_TIME, 60 s).
        string data = Path.Combine(TestWorld.StartServer(), "GameData.xml");
        string kept = File.ReadAllText(data);
        File.WriteAllText(data, kept.Replace("traintime=\"60\"", "traintime=\"2\""));
        try
        {
            room.OnTrainLow();
            Assert.True(EngineLoop.RunUntil(() => training.gameObject.activeInHierarchy, 1000));
        }
        finally
        {
            File.WriteAllText(data, kept);
        }
        Assert.Equal(TrainConfig.ENUM_TRAINTYPE.ETT_MUSIC, train.CurrentTrainingType());
        // It takes the data file's training time and shows no finish before then; speeding it up costs diamonds
        // (cmisc EMC_COST_DIAMOND_TIMEACC_PERMIN) that a new role does not have, so it runs on.
        Assert.InRange(train.GetCurrentTrainingSkill().upTime - MiscUtility.GetTimeLong(), 1, 2);
        EngineLoop.RunFrames(60);
        Assert.False(training._FinishBtn.gameObject.activeSelf);
        training.OnAccelerate();
        EngineLoop.RunFrames(60);
        Assert.False(finish.gameObject.activeInHierarchy);
        Assert.True(train.IsInTraining());
        // Due, it is finished: the result shows the exp that the music row's lowest training adds (cskill addexp1, 10 of 100).
        Assert.True(EngineLoop.RunUntil(() => training._FinishBtn.gameObject.activeSelf, 5000));
        training.OnClickFinishBtn();
        Assert.True(EngineLoop.RunUntil(() => finish.gameObject.activeInHierarchy, 1000));
        Assert.Equal("Music", finish._CurrentTypeName.text);
        Assert.Equal(0.1f, finish._Progress.value, 3);
        // Its stars show the skill's level within its grade (the first row: one).
        EngineLoop.Step();
        Assert.Single(finish._StarCol.GetComponentsInChildren<UIToggle>(), t => t.value);
        // Confirmed, it goes back to the room, which shows the music skill's new progress.
        finish.OnSure();
        Assert.True(EngineLoop.RunUntil(() => room.gameObject.activeInHierarchy, 1000));
        Assert.Equal(0.1f, room._Progress.value, 3);
        // Back to the map.
        TestWorld.Loaded.Clear();
        room.OnReturn();
        Assert.True(EngineLoop.RunUntil(() => TestWorld.Loaded.Contains("Map"), 600));
        Idol.NoneThrown();
    }

    [Fact]
    public void J30_ATapOnTheMapWalksTheMiniRoleThereAndItIdlesOnArrival()
    {
        TestWorld.Begin();
        MapRole role = null;
        Idol.ToMap(logic => role = Idol.MiniRole(logic));
        Assert.True(EngineLoop.RunUntil(() => role.mISM != null, 10));
        Assert.Equal("minibody(Clone)", role.transform.GetChild(0).name);
        Assert.True(role.mISM.ContainsState("Idle"));

        // A tap right of the centre: the ray from the map's camera meets the ground there.
        Idol.Tap(new Vector3(1200, 360, 0));
        Assert.True(role.mISM.ContainsState("Walk"));
        Assert.True(EngineLoop.RunUntil(() => role.transform.position.x > 4f, 600));
        Assert.True(EngineLoop.RunUntil(() => role.mISM.ContainsState("Idle"), 600));
        Idol.NoneThrown();
    }

    [Fact]
    public void J57_ChangeCharacterBuildsTheRoleModelAndReportsIt()
    {
        TestWorld.Begin();
        TestWorld.Tables("ProtoConfig");
        sCRole role = Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig()[0];
        // The outfit's prefabs hold each a skinned mesh named after it.
        foreach (int part in new[] { role.hairid, role.topid, role.gloveid, role.pantsid, role.shoeid })
            TestWorld.Prefabs[Singleton<EquipConfig>.Instance.Get(part).assetname] = TestWorld.Model;
        TrainCharacterBehavior character = TestWorld.Character<TrainCharacterBehavior>();
        GameObject loaded = null, done = null;
        character.OnLoadedEvent += (go, param) => loaded = go;

        character.ChangeCharacter(role, new List<sEquip> { new sEquip { cid = role.hairid } }, (go, param) => done = (GameObject)go);

        Assert.True(EngineLoop.RunUntil(() => loaded != null, 10));
        Assert.Equal(role.assetname + "(Clone)", loaded.name);
        Assert.Same(character.transform, loaded.transform.parent);
        Assert.NotNull(character.AvatarBehavior.HeadTransform);
        Assert.True(character.mISM.ContainsState("Idle"));
        Assert.True(EngineLoop.RunUntil(() => done != null, 100));
        Assert.Same(character.gameObject, done);
        Assert.Contains(loaded.GetComponentsInChildren<SkinnedMeshRenderer>(true), r => r.name == Singleton<EquipConfig>.Instance.Get(role.hairid).objectname);
    }
}
