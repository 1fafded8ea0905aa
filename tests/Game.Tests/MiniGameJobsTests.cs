using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using AllStarProto;
using UnityEngine;
using Xunit;

/// <summary>
/// The mini-game jobs J34-J46: exercise round protocol, the score games, the AR and VR exercises
/// and the tutorial guide, each driven as its scene would hold it.
/// </summary>
[Collection("EngineLoop")]
public class MiniGameJobsTests : IDisposable
{
    /// <summary>Leaves no destroyed loader behind that later tests would take for a quit.</summary>
    public void Dispose()
    {
        EngineLoop.Reset();
        Loader<ExerciseLoader>();
        Loader<CharacterLoader>();
    }

    /// <summary>
    /// The Game logic scene (paired as LoadLogicScene does), then the exercise scene that
    /// build fills under one root, activated at once as an additive load wakes it.
    /// </summary>
    static T Scene<T>(bool network, Action<GameObject> build) where T : ExerciseBase
    {
        Data<RuntimeGameRankData>();
        Data<RuntimeSceneData>();
        Loader<ExerciseLoader>();
        Loader<CharacterLoader>();
        GameStateController.Instance.IsNetWorkMode = network;
        GameLogic logic = new GameObject("logic").AddComponent<GameLogic>();
        GameStateController.Instance.Logic_UI_Pair();
        GameObject root = new GameObject("exercise");
        root.SetActive(false);
        build(root);
        T ex = root.AddComponent<T>();
        logic.SetCurrentExercise(ex);
        root.SetActive(true);
        return ex;
    }

    /// <summary>A loader singleton as on a new start: the last world's destroyed one counted as quitting.</summary>
    static void Loader<T>() where T : MonoBehaviour
    {
        typeof(BaseLoader<T>).GetField("applicationIsQuitting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        typeof(BaseLoader<T>).GetField("_lock", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new object());
    }

    /// <summary>Registers one runtime data class as RuntimeDataManager.Initialize does for all.</summary>
    static T Data<T>() where T : RuntimeDataBase
    {
        RuntimeDataManager m = MonoSingleton<RuntimeDataManager>.Instance;
        T data = m.gameObject.AddComponent<T>();
        m.RuntimeDataDic[typeof(T)] = data;
        return data;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    static T Frame<T>(GameObject ui, string name) where T : UIFrameBase
    {
        GameObject go = Child(ui, name);
        return go.AddComponent<T>();
    }

    static UILabel Label(GameObject parent, string name)
    {
        return Child(parent, name).AddComponent<UILabel>();
    }

    /// <summary>Flappy's scene: the fish, and guide and result frames with their labels.</summary>
    static FlappyExercise Flappy(bool network)
    {
        return Scene<FlappyExercise>(network, root =>
        {
            Child(root, "fish").AddComponent<FlappyMainRole>();
            GameObject ui = Child(root, "ui");
            FlappyGuideFrameUI guide = Frame<FlappyGuideFrameUI>(ui, "Guide");
            guide._CountLabel = Label(guide.gameObject, "count");
            guide._CountLabel.gameObject.AddComponent<TweenScale>();
            guide._GuideLine = Label(guide.gameObject, "line");
            FlappyResultFrameUI result = Frame<FlappyResultFrameUI>(ui, "Result");
            result._curScoreNum = Label(result.gameObject, "score");
            result._HighestScoreNum = Label(result.gameObject, "best");
            result._curRank = Label(result.gameObject, "rank");
            ui.AddComponent<FlappyUI>();
        });
    }

    static UIFrameCollection Frames()
    {
        return GameStateController.Instance.GetCurrentUI<UIBase>().GetFrameCollection();
    }

    static void Connect()
    {
        TestWorld.StartServer();
        TNManager.client.packectCallbackAction = Singleton<NetworkUtility>.Instance.NetworkCallbackAction;
        TNManager.client.Connect(new IPEndPoint(IPAddress.Loopback, TestWorld.TcpPort));
        Assert.True(EngineLoop.RunUntil(() => TNManager.isConnected, 1000));
    }

    [Fact]
    public void J34_RoundStartsAndEndsWithTheServer()
    {
        TestWorld.Begin();
        Connect();
        try
        {
            FlappyExercise ex = Flappy(true);
            EngineLoop.Step();
            Assert.True(EngineLoop.RunUntil(() => Frames().Get("Guide").gameObject.activeSelf, 1000));
            ex._CurrentScore = 7;
            ex.Stop();
            FlappyResultFrameUI result = (FlappyResultFrameUI)Frames().Get("Result");
            Assert.True(EngineLoop.RunUntil(() => result.gameObject.activeSelf, 1000));
            Assert.Equal("7", result._curScoreNum.text);
            Assert.Equal("7", result._HighestScoreNum.text);
            Assert.Equal(7, MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>().GetGameInfoData(ex.gameID).score9);
        }
        finally
        {
            TNManager.client.Disconnect();
        }
    }

    [Fact]
    public void J35_FlappyOfflineShowsGuideThenResult()
    {
        TestWorld.Begin();
        FlappyExercise ex = Flappy(false);
        EngineLoop.Step();
        FlappyGuideFrameUI guide = (FlappyGuideFrameUI)Frames().Get("Guide");
        Assert.True(guide.gameObject.activeSelf);
        ex._CurrentScore = 3;
        ex.Stop();
        FlappyResultFrameUI result = (FlappyResultFrameUI)Frames().Get("Result");
        Assert.True(result.gameObject.activeSelf);
        Assert.False(guide.gameObject.activeSelf);
        Assert.Equal("3", result._curScoreNum.text);
        Assert.Equal("0", result._HighestScoreNum.text);
    }

    /// <summary>The metaio SDK object as the AR scenes hold it: mono camera and tracker 1.</summary>
    static metaioTracker Sdk()
    {
        GameObject sdk = new GameObject("metaioSDK");
        sdk.AddComponent<metaioSDK>();
        GameObject cam = Child(sdk, "camera");
        cam.AddComponent<Camera>();
        cam.AddComponent<metaioCamera>();
        return Child(sdk, "tracker").AddComponent<metaioTracker>();
    }

    [Fact]
    public void J40_CandleRelitWhenFoundAndBlownOutByALoudMicrophone()
    {
        TestWorld.Begin();
        metaioTracker tracker = Sdk();
        ParticleSystem fire = null;
        ARCandleExercise ex = Scene<ARCandleExercise>(false, root =>
            fire = Child(Child(root, "candle").AddComponent<ARCandle>().gameObject, "fire").AddComponent<ParticleSystem>());
        ARCandleTrackingCallback callback = tracker.gameObject.AddComponent<ARCandleTrackingCallback>();
        EngineLoop.RunFrames(30);
        Assert.Same(tracker.transform, ex.mCandle.transform.parent);
        Assert.False(fire.isPlaying);
        callback.RaiseTrackingEvent(new List<metaio.TrackingValues> { new metaio.TrackingValues { state = metaio.TrackingState.Found } });
        Assert.True(fire.isPlaying);
        Blow(ex.mMicroPhone);
        Assert.True(EngineLoop.RunUntil(() => !fire.isPlaying, 600));
    }

    static void Blow(MicroPhoneInput mic)
    {
        AudioClip clip = mic.GetComponent<AudioSource>().clip;
        float[] loud = new float[clip.samples];
        Array.Fill(loud, 0.5f);
        clip.SetData(loud, 0);
    }

    [Fact]
    public void J41_BlowingPushesTheTablecloths()
    {
        TestWorld.Begin();
        GameObject sheet = new GameObject("sheet");
        CandleExercise ex = Scene<CandleExercise>(false, root => { });
        ex.mSheetPrefab = sheet;
        EngineLoop.Step();
        ex.OnStartExercise();
        EngineLoop.RunFrames(30);
        Transform first = GameObject.Find("sheet(Clone)").transform;
        Assert.Equal(60f, first.localPosition.z);
        Blow(ex.mMicroPhone);
        // A new sheet follows once the last one moved one unit (10) on.
        Assert.True(EngineLoop.RunUntil(() => Array.FindAll(GameObject.FindObjectsOfType<Transform>(), t => t.name == "sheet(Clone)").Length == 2, 600));
        Assert.True(first.localPosition.z < 50f);
    }

    /// <summary>A prefab as a bundle holds it: inactive, out of play until spawned.</summary>
    static GameObject Prefab(string name)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    [Fact]
    public void J36_DrawnShapePopsTheBalloonAndTheRoundScoresIt()
    {
        TestWorld.Begin();
        Tables("XmlConfig");
        MagicTouchUI ui = null;
        MagicTouchExercise ex = Scene<MagicTouchExercise>(false, root =>
        {
            Child(root, "camera").AddComponent<Camera>().tag = "MainCamera";
            GameObject u = Child(root, "ui");
            MagicTouchGuideUI guide = Frame<MagicTouchGuideUI>(u, "Guide");
            guide._GuideLine = Label(guide.gameObject, "count");
            guide._GuideLine.gameObject.AddComponent<TweenScale>();
            Frame<MagicTouchPlayingUI>(u, "Play");
            GameObject result = Frame<MagicTouchResultUI>(u, "Result").gameObject;
            ui = u.AddComponent<MagicTouchUI>();
            ui.playProgerss = Child(u, "bar").AddComponent<UISlider>();
            ui.playComboLabe = Label(u, "combo");
            ui.playComboLabe.gameObject.AddComponent<TweenScale>();
            ui.resultComboLabel = Label(result, "combo");
            ui.resultScoreLabel = Label(result, "score");
        });
        GameObject role = Prefab("role");
        MagicTouchRole r = role.AddComponent<MagicTouchRole>();
        r._Rigid = role.AddComponent<Rigidbody>();
        r.paparazzo = Child(role, "paparazzo");
        r.ballonList.Add(Child(role, "base").AddComponent<MagicTouchBallonBase>());
        ex.paparazzo = role;
        GameObject model = Prefab("paparazzo01");
        model.AddComponent<Animator>();
        GameObject balloon = Prefab("circle");
        balloon.AddComponent<MagicTouchBallon>();
        EngineLoop.Step();
        // The bundle's figure model and balloon, as their first load leaves them cached.
        ex.roleTransformDict["paparazzo01"] = model.transform;
        ex.roleTransformDict["circle"] = balloon.transform;
        Assert.True(EngineLoop.RunUntil(() => ex.mISM.ContainsState("Playing"), 600));
        MagicTouchBallon popped = Array.Find(GameObject.FindObjectsOfType<MagicTouchBallon>(), b => b.owner != null);
        EngineLoop.Step();
        PointCloudRecognizer shapes = GameObject.Find("logic").AddComponent<PointCloudRecognizer>();
        shapes.Raise(new PointCloudGesture { RecognizedTemplate = new PointCloudGestureTemplate { name = "square" } });
        Assert.False(popped.recongnized);
        shapes.Raise(new PointCloudGesture { RecognizedTemplate = new PointCloudGestureTemplate { name = "circle_2" } });
        Assert.True(popped.recongnized);
        Assert.True(EngineLoop.RunUntil(() => ui.resultScoreLabel.gameObject.activeInHierarchy, 3000));
        Assert.Equal("10", ui.resultScoreLabel.text);
        Assert.Equal("1", ui.resultComboLabel.text);
    }

    [Fact]
    public void J39_FruitFallsFromAboveTheTrackedSurfaceDuringTheRound()
    {
        TestWorld.Begin();
        ARFruitInstantCallback callback = Sdk().gameObject.AddComponent<ARFruitInstantCallback>();
        FruitGenerator generator = null;
        ARFruitExercise ex = Scene<ARFruitExercise>(false, root =>
        {
            generator = Child(root, "generator").AddComponent<FruitGenerator>();
            Child(generator.gameObject, "Plane");
            generator._Prefab = new GameObject("fruit");
            GameObject ui = Child(root, "ui");
            Frame<UIFrameBase>(ui, "Idle");
            Frame<UIFrameBase>(ui, "InGame");
            ui.AddComponent<ARFruitUI>();
        });
        ex._Generator = generator;
        EngineLoop.Step();
        Assert.True(Frames().Get("Idle").gameObject.activeSelf);
        GameStateController.Instance.GetCurrentUI<ARFruitUI>().OnStartExercise();
        Assert.True(Frames().Get("InGame").gameObject.activeSelf);
        callback.RaiseTrackingEvent(new List<metaio.TrackingValues> { new metaio.TrackingValues { state = metaio.TrackingState.Found, translation = new Vector3(10, 0, 0), rotation = Quaternion.identity } });
        Assert.True(EngineLoop.RunUntil(() => GameObject.Find("fruit(Clone)") != null, 600));
        Vector3 fruit = GameObject.Find("fruit(Clone)").transform.position;
        Assert.Equal(300f, fruit.y, 3);
        Assert.InRange(fruit.x, 10f - generator.Radius, 10f + generator.Radius);
        // A lost surface leaves the spawner where it was last tracked.
        callback.RaiseTrackingEvent(new List<metaio.TrackingValues> { new metaio.TrackingValues { state = metaio.TrackingState.Lost, translation = new Vector3(-90, 0, 0), rotation = Quaternion.identity } });
        Assert.Equal(10f, generator.transform.position.x, 3);
    }

    /// <summary>One shipped config zip unpacked as the start unpacks it.</summary>
    static void Tables(string zip)
    {
        ZipLoader z = BaseLoader<ZipLoader>.Instance;
        bool done = false;
        z.StartCoroutine(z.DoingUnzip(AssetBundlePlatformPathManager.GetFullSaveZipConfigPathOnDevice(zip) + "/",
            System.IO.File.ReadAllBytes(Application.streamingAssetsPath + "/Zip/Config/" + zip), d => done = true, null));
        Assert.True(EngineLoop.RunUntil(() => done, 600));
    }

    [Fact]
    public void J42_LostFaceShowsTheHint()
    {
        TestWorld.Begin();
        Tables("ProtoConfig");
        metaioTracker tracker = Sdk();
        MainCharacterBehavior character = null;
        GameObject hint = null;
        ARFaceExercise ex = Scene<ARFaceExercise>(false, root =>
        {
            GameObject c = Child(root, "character");
            c.AddComponent<CharacterAvatarBehavior>();
            character = c.AddComponent<MainCharacterBehavior>();
            hint = Child(Child(root, "ui"), "hint");
            hint.transform.parent.gameObject.AddComponent<ARFaceUI>().showFace = hint;
        });
        ex._metaioTracker = tracker;
        ex._Character = character;
        ex.wings = new GameObject("wings");
        hint.SetActive(false);
        EngineLoop.RunFrames(30);
        // The idol's model loads, but her state machine reads the AI table Character_Common_AI (not
        // shipped), so her load never completes here; a lost face still hides her and shows the hint.
        tracker.Raise(false);
        Assert.True(hint.activeSelf);
    }

    [Fact]
    public void J43_InstantTrackingLoadsTheCapturedConfiguration()
    {
        TestWorld.Begin();
        InstantTrackingCallback callback = Sdk().gameObject.AddComponent<InstantTrackingCallback>();
        GameObject loading = new GameObject("loading");
        GameStateController.Instance.SetLoadingRoot(loading);
        Scene<ARInstantExercise>(false, root => { });
        EngineLoop.Step();
        Assert.True(loading == null);
        new GameObject("ui").AddComponent<ARInstantUI>().OnInstant();
        Assert.True(GUI.enabled);
        callback.RaiseInstantTrackingEvent("instant.xml");
        Assert.False(GUI.enabled);
    }

    [Fact]
    public void J44_LookTriggerMovesTheCameraAndAnExplodedMeteorScores()
    {
        TestWorld.Begin();
        GyroscopeCameraEventTrigger trigger = null;
        Transform cam = null;
        VR3DMeteorExercise ex = Scene<VR3DMeteorExercise>(false, root =>
        {
            GameObject rig = Child(root, "3d");
            rig.AddComponent<Camera>();
            rig.AddComponent<GyroscopeCameraController>();
            cam = rig.transform;
            trigger = Child(rig, "trigger").AddComponent<GyroscopeCameraEventTrigger>();
            Child(trigger.gameObject, "On");
            Child(trigger.gameObject, "Off");
        });
        ex._3dCamera = cam.gameObject.AddComponent<s3dCamera>();
        ex._Trigger = trigger;
        EngineLoop.RunFrames(2);
        Assert.Same(cam.GetComponent<Camera>(), MonoSingleton<CameraManager>.Instance.mCurrentCamera);
        trigger.Toggle();
        EngineLoop.RunFrames(10);
        Assert.True(cam.position.z > 0f);
        Meteor meteor = new GameObject("meteor").AddComponent<Meteor>();
        meteor.Explosion(true);
        EngineLoop.RunFrames(2);
        Assert.Equal(100, ex._CurrentScore);
        Assert.True(meteor == null);
    }

    [Fact]
    public void J46_GuideChecksAndRestsWithTheStepPastTheTutorial()
    {
        TestWorld.Begin();
        GuideTargetBase target = new GameObject("target").AddComponent<GuideTargetBase>();
        target._StepIDList = new List<int> { 0 };
        GuideSystem guide = MonoSingleton<GuideSystem>.Instance;
        EngineLoop.Step();
        guide.CheckGuideData();
        guide.ToChecking();
        EngineLoop.RunFrames(2);
        Assert.False(target.enabled);
        Assert.True(guide.mISM.ContainsState("Idle"));
        Assert.Null(guide._CurrentGuideStep);
        UnityEngine.Object.Destroy(guide.gameObject);
        EngineLoop.Step();
        Assert.Equal(99, PlayerPrefs.GetInt("GuideSeqIndex", 0));
    }

    /// <summary>The player signed in with the first role of the shipped table, as the exercises read it.</summary>
    static void Role()
    {
        Tables("ProtoConfig");
        int cid = Singleton<RoleConfig>.Instance.GetAllAvalibleRoleConfig()[0].id;
        Data<RuntimePlayerData>().SetCurrentRole(new sRole { id = 1, cid = cid });
    }

    /// <summary>A character object as the exercise scenes hold it, its model loaded at run time.</summary>
    static T Idol<T>(GameObject parent) where T : CharacterBehavior
    {
        GameObject go = Child(parent, "character");
        go.AddComponent<CharacterAvatarBehavior>().mDynamicLoad = true;
        go.AddComponent<CharacterControllerBehavior>();
        return go.AddComponent<T>();
    }

    [Fact]
    public void J37_CharacterShotPutsTheLoadedIdolOnTheMarker()
    {
        TestWorld.Begin();
        Role();
        metaioTracker tracker = Sdk();
        ARCharacterShotCharacterBehavior idol = null;
        ARCharacterShotExercise ex = Scene<ARCharacterShotExercise>(false, root =>
        {
            idol = Idol<ARCharacterShotCharacterBehavior>(root);
            GameObject ui = Child(root, "ui");
            Frame<UIFrameBase>(ui, "Idle");
            Frame<UIFrameBase>(ui, "Guide");
            ui.AddComponent<ARCharacterShotUI>();
        });
        ex._Game = idol.gameObject;
        Assert.True(EngineLoop.RunUntil(() => idol.mISM != null, 10));
        Assert.Same(tracker.transform, idol.transform.parent);
        Assert.True(idol.mISM.ContainsState("ARCharacterShot"));
        // Play reads the ARCharacterShot_* tables (not shipped) and a shot needs a physics pick: not run here.
    }

    [Fact]
    public void J38_StayingBehindTheIdolWinsAndInFrontLoses()
    {
        TestWorld.Begin();
        Role();
        Camera cam = Sdk().transform.parent.GetComponentInChildren<Camera>();
        cam.tag = "MainCamera";
        CharacterBehavior idol = null;
        ARRunInCircleInGameFrameUI game = null;
        Scene<ARRunInCircleExercise>(false, root =>
        {
            idol = Idol<CharacterBehavior>(root);
            GameObject ui = Child(root, "ui");
            Frame<UIFrameBase>(ui, "Idle");
            game = Frame<ARRunInCircleInGameFrameUI>(ui, "InGame");
            ARRunInCircleUINavMap map = Child(game.gameObject, "map").AddComponent<ARRunInCircleUINavMap>();
            map._WinRange = Child(map.gameObject, "win").AddComponent<Light2D>();
            map._DangerRange = Child(map.gameObject, "danger").AddComponent<Light2D>();
            map._AlertDist = Child(map.gameObject, "alert").AddComponent<Light2D>();
            map._Me = Child(map.gameObject, "me").AddComponent<UISprite>();
            Child(game.gameObject, "time").AddComponent<UISlider>();
            game._Message = Label(game.gameObject, "message");
            game._WinTimes = Label(game.gameObject, "win");
            game._LoseTimes = Label(game.gameObject, "lose");
            game._DistanceMsg = Label(game.gameObject, "distance");
            Frame<ARRunInCircleResultFrameUI>(ui, "Result");
            ui.AddComponent<ARRunInCircleUI>();
        });
        Assert.True(EngineLoop.RunUntil(() => idol.mCharacterObject != null, 10));
        Assert.True(Frames().Get("Idle").gameObject.activeSelf);
        cam.transform.position = new Vector3(0, 0, -1000);
        GameStateController.Instance.GetCurrentExercise<ARRunInCircleExercise>().Play();
        EngineLoop.Step();
        Assert.Equal("Enter Win Range", game._Message.text);
        Assert.Equal("Too Near to Leave!", game._DistanceMsg.text);
        Assert.True(EngineLoop.RunUntil(() => game._WinTimes.text == "Win : 1", 300));
        cam.transform.position = new Vector3(0, 0, 1000);
        Assert.True(EngineLoop.RunUntil(() => game._LoseTimes.text == "Lose : 1", 600));
    }

    [Fact]
    public void J45_ModelsLoadAndTheTriggerMovesTheCamera()
    {
        TestWorld.Begin();
        GyroscopeCameraEventTrigger trigger = null;
        Transform cam = null;
        VR3DMiniCharacterController girl = null;
        VR3DCharacterExercise ex = Scene<VR3DCharacterExercise>(false, root =>
        {
            GameObject rig = Child(root, "3d");
            rig.AddComponent<Camera>();
            rig.AddComponent<GyroscopeCameraController>();
            cam = rig.transform;
            trigger = Child(rig, "trigger").AddComponent<GyroscopeCameraEventTrigger>();
            Child(trigger.gameObject, "On");
            Child(trigger.gameObject, "Off");
            girl = Child(root, "girl").AddComponent<VR3DMiniCharacterController>();
            girl._BundleName = "vr3dcharacter";
            girl._AssetName = "girl";
            girl._AIFile = "VR3D_GirlAI";
        });
        ex._3dCamera = cam.gameObject.AddComponent<s3dCamera>();
        ex._Trigger = trigger;
        ex._MainCharacter = girl;
        ex._MainAnimal = girl;
        EngineLoop.RunFrames(2);
        Assert.Equal("girl(Clone)", girl.transform.GetChild(0).name);
        Assert.True(girl.mISM.ContainsState("Idle"));
        trigger.Toggle();
        EngineLoop.RunFrames(10);
        Assert.True(cam.position.z > 0f);
    }
}
