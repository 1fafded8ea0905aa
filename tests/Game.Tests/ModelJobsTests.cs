using System.Collections.Generic;
using System.IO;
using AllStarProto;
using UnityEngine;
using Xunit;

/// <summary>The model jobs: J57 character loading, and the screens built on it, J27 avatar shop, J28 training, J30 world map.</summary>
public class ModelJobsTests
{
    /// <summary>A player signed in with the first role of the table, linked to the server stand-in.</summary>
    static void SignIn()
    {
        TestWorld.Tables("ProtoConfig");
        TestWorld.Connect();
        MonoSingleton<RuntimeDataManager>.Instance.Initialize();
        int cid = Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig()[0].id;
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().SetCurrentRole(new sRole { id = 1, cid = cid });
    }

    [Fact]
    public void J27_ShopListsPartsPreviewsOneBuysItAndListsItAsOwnedAndTheRoleWearsIt()
    {
        TestWorld.Begin();
        SignIn();
        // The role signed in on the server as LoginLogic sends it (CreateRole, then SelectAndEnterGame), and made
        // current as its OnSelectRoleResp does.
        RuntimePlayerData player = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>();
        sRole role = null;
        Singleton<NetworkUtility>.Instance.GetCmd<CreateRoleCmd>().Send(player.GetCurrentRole().cid, "idol", (r, c) =>
            Singleton<NetworkUtility>.Instance.GetCmd<SelectRoleCmd>().Send(((sNewRoleResp)r).role.id, (s, e) => role = ((sSigninRoleResp)s).role));
        Assert.True(EngineLoop.RunUntil(() => role != null, 1000));
        player.SetCurrentRole(role);
        AvatarLogic logic = new GameObject("Avatar").AddComponent<AvatarLogic>();
        CharacterBehavior idol = TestWorld.Character<CharacterBehavior>(logic.transform);
        AvatarUI ui = new GameObject("AvatarUI").AddComponent<AvatarUI>();
        GameObject list = new GameObject("List");
        list.SetActive(false);
        list.transform.parent = ui.transform;
        list.AddComponent<UIScrollView>();
        ui._Collection = list.AddComponent<UIItemCollection>();
        ui._Collection._Items = new List<UIItemBase>();
        GameObject cell = new GameObject("Item");
        cell.AddComponent<UITexture>();
        ui._Collection._ItemsTemplate = cell.AddComponent<AvatarItem>();
        list.SetActive(true);
        ui._OperationBtn = new GameObject("Operation").AddComponent<UIButton>();
        ui._OperationLabel = new GameObject("OperationLabel").AddComponent<UILabel>();
        MonoSingleton<UIWait>.Instance._Prefab = new GameObject("WaitPanel");
        GameStateController.Instance.Logic_UI_Pair();
        Assert.True(EngineLoop.RunUntil(() => idol.mCharacterObject != null, 10));

        UIToggle buyTab = new GameObject("Buy").AddComponent<UIToggle>();
        buyTab.onChange.Add(new EventDelegate(ui.OnSwitchBuyMode));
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
        UIToggle haveTab = new GameObject("Have").AddComponent<UIToggle>();
        haveTab.onChange.Add(new EventDelegate(ui.OnSwitchHaveMode));
        haveTab.gameObject.SendMessage("OnClick");
        Assert.True(EngineLoop.RunUntil(() => ui._Collection.GetCount() == 1 && ((sCEquip)ui._Collection.GetItem(0).GetData()).id == hair.id, 1000));

        // Clicked there, it is put on; leaving asks the server what the role wears.
        ui._Collection.GetItem(0).OnClickItem(null);
        Assert.True(EngineLoop.RunUntil(() => player.GetCurrentEquips().Exists(e => e.cid == hair.id), 1000));
        sGetRoleEquipResp wearing = null;
        Singleton<NetworkUtility>.Instance.GetCmd<GetRoleEquipCmd>().RegisterListen((r, c) => wearing = r as sGetRoleEquipResp);
        ui.OnQuit();
        Assert.True(EngineLoop.RunUntil(() => wearing != null, 1000));
        Assert.Equal(new[] { hair.id }, wearing.equips.ConvertAll(e => e.cid));
    }

    [Fact]
    public void J28_TrainingFetchesSkillsStartsAndFinishes()
    {
        TestWorld.Begin();
        SignIn();
        bool fetched = false;
        Singleton<NetworkUtility>.Instance.GetCmd<GetSkillCmd>().RegisterListen((r, c) => fetched = true);
        GameObject rooms = new GameObject("Rooms");
        GameObject music = new GameObject("Music");
        music.transform.parent = rooms.transform;
        music.AddComponent<Animator>();
        rooms.AddComponent<SceneCollection>();
        TrainLogic logic = new GameObject("Train").AddComponent<TrainLogic>();
        TrainCharacterBehavior trainee = TestWorld.Character<TrainCharacterBehavior>(logic.transform);

        Assert.True(EngineLoop.RunUntil(() => fetched && trainee.mISM != null, 1000));
        Assert.True(trainee.mISM.ContainsState("Idle"));
        RuntimeTrainData train = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>();
        Assert.False(train.IsInTraining());

        train._TrainType = TrainConfig.ENUM_TRAINTYPE.ETT_MUSIC;
        sSkill started = null;
        train.DoSkill(true, false, (r, c) => started = r as sSkill);
        Assert.True(EngineLoop.RunUntil(() => started != null, 1000));
        Assert.True(train.IsInTraining());
        logic.GotoScene(train.CurrentTrainingType());
        Assert.True(music.activeSelf);
        Assert.True(trainee.mISM.ContainsState("Train"));

        train.DoFinishTrain();
        Assert.True(EngineLoop.RunUntil(() => !train.IsInTraining(), 1000));
        Assert.Equal(started.cid, train.GetAwardedSkill().cid);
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
