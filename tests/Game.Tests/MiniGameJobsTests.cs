using System;
using System.Collections.Generic;
using AllStarProto;
using UnityEngine;
using Xunit;

/// <summary>
/// The mini-game jobs J34-J46: exercise round protocol, the score games, the AR and VR exercises
/// and the tutorial guide, each reached from the login through the game's navigation, its scenes filled as they hold it.
/// </summary>
public class MiniGameJobsTests
{
    /// <summary>
    /// The way to an exercise as the player goes (the test has begun and set its prefabs): the login, which ends on
    /// AR Upload; its exit to the Map, whose entrance to the mini-game hall the player's character stands in; the hall
    /// ("gameentry") and a tap on the exercise's entrance, which loads the Game logic scene and the exercise scene of
    /// eventId (bundle exercise_scene/eventId). build fills that scene under one root, and refs sets the inspector
    /// references of the exercise T before it wakes there.
    /// </summary>
    static T Round<T>(string eventId, Action<GameObject> build, Action<T> refs = null) where T : ExerciseBase
    {
        TestWorld.GameScenes();
        TestWorld.Scenes["Map"] = () =>
        {
            new GameObject("Logic").AddComponent<MapLogic>();
            TestWorld.Screen<MapUI>("MapUI");
            Entrance("WORLDMAP_ENTERTAINMENT", GameStateController.ENUM_GAMESTATE.EGS_MISCSYSTEM, "album", "gameentry");
            GameObject player = TestWorld.Character<CharacterBehavior>().gameObject;
            player.AddComponent<Rigidbody>();
            player.AddComponent<BoxCollider>();
        };
        TestWorld.Scenes["gameentry"] = () =>
        {
            new GameObject("Camera").AddComponent<Camera>().tag = "MainCamera";
            new GameObject("gameentry").AddComponent<GameEntrySystem>();
            GameObject ui = new GameObject("GameEntryUI");
            ui.SetActive(false);
            ui.AddComponent<GameEntryUI>().Menu = TestWorld.Child(ui, "Menu");
            ui.SetActive(true);
            Entrance(eventId, GameStateController.ENUM_GAMESTATE.EGS_GAME, string.Empty, eventId).transform.position = new Vector3(0, 0, 50);
        };
        TestWorld.Scenes["Game"] = () => new GameObject("logic").AddComponent<GameLogic>().gameObject.AddComponent<PointCloudRecognizer>();
        TestWorld.Scenes[eventId] = () =>
        {
            GameObject root = new GameObject("exercise");
            root.SetActive(false);
            build(root);
            T ex = root.AddComponent<T>();
            refs?.Invoke(ex);
            root.SetActive(true);
        };
        TestWorld.LogIn();
        UnityEngine.Object.FindObjectOfType<ARUploadUI>().OnExit();
        Assert.True(EngineLoop.RunUntil(() => TestWorld.Loaded.Contains("gameentry"), 600));
        EngineLoop.RunFrames(2);
        Input.mousePosition = Camera.main.WorldToScreenPoint(GameObject.Find(eventId).transform.position);
        GameStateController.Instance.GetLogicInstance<BaseLogic>().SendMessage("OnTap", new TapGesture { Taps = 1 });
        Assert.True(EngineLoop.RunUntil(() => GameStateController.Instance.GetCurrentExercise<T>() != null, 600));
        return GameStateController.Instance.GetCurrentExercise<T>();
    }

    /// <summary>An entrance as a scene holds it: a box on the ScenePhysics layer that leads to a state, scene and event.</summary>
    static SceneTransferPoint Entrance(string name, GameStateController.ENUM_GAMESTATE state, string scene, string eventId)
    {
        GameObject go = new GameObject(name);
        go.layer = LayerMask.NameToLayer("ScenePhysics");
        go.AddComponent<BoxCollider>().size = new Vector3(10, 10, 10);
        SceneTransferPoint entrance = go.AddComponent<SceneTransferPoint>();
        entrance.TargetGameState = state;
        entrance.TargetAssetSceneName = scene;
        entrance.TargetSceneEventID = eventId;
        return entrance;
    }

    static T Frame<T>(GameObject ui, string name) where T : UIFrameBase
    {
        GameObject go = TestWorld.Child(ui, name);
        return go.AddComponent<T>();
    }

    static UILabel Label(GameObject parent, string name)
    {
        return TestWorld.Child(parent, name).AddComponent<UILabel>();
    }

    /// <summary>
    /// Flappy's scene for the signed-in player: the main camera, the fish, its bounds (bottom at 0, top at 100),
    /// and guide and result frames with their labels; and its prefabs: the fish's light model with a box, the
    /// section (20 wide, one obstacle) and the bucket at the bottom, a box worth a point on contact.
    /// </summary>
    internal static FlappyExercise Flappy()
    {
        TestWorld.Begin();
        TestWorld.Prefabs["minibody"] = go =>
        {
            go.AddComponent<Animator>();
            go.AddComponent<Rigidbody>().mass = 0.05f;
            go.AddComponent<BoxCollider>();
        };
        TestWorld.Prefabs["s1"] = go => go.AddComponent<FlappySceneSection>()._Size = 20;
        TestWorld.Prefabs["bucket"] = go =>
        {
            go.AddComponent<BoxCollider>().size = new Vector3(5, 5, 5);
            FlappyObstacleBucket bucket = go.AddComponent<FlappyObstacleBucket>();
            bucket._ImmediateScore = 1;
            bucket._PosType = FlappyObstacleBase.ENUMPOSITIONTYPE.EPT_BOTTOM;
        };
        FlappyExercise ex = Round<FlappyExercise>("flappy", root =>
        {
            TestWorld.Child(root, "camera").AddComponent<Camera>().tag = "MainCamera";
            TestWorld.Child(root, "fish").AddComponent<FlappyMainRole>()._BloodEffect = TestWorld.Child(root, "blood");
            GameObject ui = UI(root);
            FlappyGuideFrameUI guide = Frame<FlappyGuideFrameUI>(ui, "Guide");
            guide._CountLabel = Label(guide.gameObject, "count");
            guide._CountLabel.gameObject.AddComponent<TweenScale>();
            guide._GuideLine = Label(guide.gameObject, "line");
            FlappyResultFrameUI result = Frame<FlappyResultFrameUI>(ui, "Result");
            result._curScoreNum = Label(result.gameObject, "score");
            result._HighestScoreNum = Label(result.gameObject, "best");
            result._curRank = Label(result.gameObject, "rank");
            FlappyInGameFrameUI game = Frame<FlappyInGameFrameUI>(ui, "InGame");
            game._BreathProgress = TestWorld.Child(game.gameObject, "breath").AddComponent<UISlider>();
            game._BloodProgress = TestWorld.Child(game.gameObject, "blood").AddComponent<UISlider>();
            game._Score = Label(game.gameObject, "score");
            ui.AddComponent<FlappyUI>();
        }, e =>
        {
            e._TopBoundary = TestWorld.Child(e.gameObject, "top").AddComponent<BoxCollider>();
            e._BottomBoundary = TestWorld.Child(e.gameObject, "bottom").AddComponent<BoxCollider>();
            e._TopBoundary.transform.position = new Vector3(0, 100, 0);
        });
        return ex;
    }

    /// <summary>The guide's start button: its count of 3, 2, 1 runs out and the round is on (the InGame frame shows).</summary>
    internal static void Start(UIFrameBase guide)
    {
        guide.SendMessage("OnStartCount");
        Assert.True(EngineLoop.RunUntil(() => Frames().Get("InGame").gameObject.activeSelf, 200));
    }

    internal static UIFrameCollection Frames()
    {
        return GameStateController.Instance.GetCurrentUI<UIBase>().GetFrameCollection();
    }

    [Fact]
    public void J34_RoundStartsAndEndsWithTheServerAndItsRecord()
    {
        FlappyExercise ex = Flappy();
        EngineLoop.Step();
        Assert.True(EngineLoop.RunUntil(() => Frames().Get("Guide").gameObject.activeSelf, 1000));
        EngineLoop.RunFrames(3);
        Start((FlappyGuideFrameUI)Frames().Get("Guide"));
        // The fish runs out of breath (J35); the server scores the round, then pushes its record: the place on the board.
        FlappyResultFrameUI result = (FlappyResultFrameUI)Frames().Get("Result");
        Assert.True(EngineLoop.RunUntil(() => result._curRank.text == "1", 1000));
        Assert.True(result.gameObject.activeSelf);
        // The server's best is this first round's score, the buckets that the fish met.
        Assert.NotEqual("0", result._HighestScoreNum.text);
        Assert.Equal(result._curScoreNum.text, result._HighestScoreNum.text);
        Assert.Equal(1, MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>().GetOwnRank(ex.gameID).rank);

        // Returning from the result screen scores no round: the server refuses it and keeps the link.
        int refused = 0;
        Singleton<NetworkUtility>.Instance.GetCmd<ExerciseCmd>().RegisterListen((r, c) => refused = c);
        result.OnReturn();
        Assert.True(EngineLoop.RunUntil(() => refused != 0, 1000));
        Assert.True(TNManager.isConnected);
    }

    [Fact]
    public void J35_FlappyTapLiftsTheFishAndBucketsScoreTheRound()
    {
        FlappyExercise ex = Flappy();
        FlappyGuideFrameUI guide = (FlappyGuideFrameUI)Frames().Get("Guide");
        Assert.True(EngineLoop.RunUntil(() => guide.gameObject.activeSelf, 1000));
        // The fish's model and the first, empty sections load during the guide.
        Assert.True(EngineLoop.RunUntil(() => ex._MainRole._Rigid != null && UnityEngine.Object.FindObjectsOfType<FlappySceneSection>().Length == 3, 100));
        Start(guide);
        // Obstacles stand on the floor: the top face of the bottom box (at 0, one high).
        Assert.Equal(0.5f, ex._BottomY);
        FlappyInGameFrameUI game = (FlappyInGameFrameUI)Frames().Get("InGame");
        EngineLoop.Step();
        Assert.InRange(game._BreathProgress.value, 0.9f, 1f);
        Assert.Equal(1f, game._BloodProgress.value);
        // The fish sinks; a tap lifts it.
        Transform fish = ex._MainRole._Rigid.transform;
        Assert.True(ex._MainRole._Rigid.velocity.y < 0f);
        float low = fish.position.y;
        GameObject.Find("logic").SendMessage("OnTap", new TapGesture { Taps = 1 });
        EngineLoop.RunFrames(3);
        Assert.True(fish.position.y > low);
        // Sections scroll in, each with its bucket.
        Assert.True(EngineLoop.RunUntil(() => GameObject.Find("bucket(Clone)") != null, 100));
        Assert.Equal("s1(Clone)", GameObject.Find("bucket(Clone)").transform.parent.name);
        // No tap: the fish's breath (3 s in Flappy_Difficulty) runs out, it dies and the round ends.
        FlappyResultFrameUI result = (FlappyResultFrameUI)Frames().Get("Result");
        Assert.True(EngineLoop.RunUntil(() => result.gameObject.activeSelf, 400));
        Assert.False(guide.gameObject.activeSelf);
        // Each bucket that met the fish on its way down gave a point.
        Assert.True(int.Parse(result._curScoreNum.text) > 0);
        Assert.Equal(result._curScoreNum.text, game._Score.text);
    }

    /// <summary>The metaio SDK object as the AR scenes hold it: mono camera and tracker 1.</summary>
    static metaioTracker Sdk()
    {
        GameObject sdk = new GameObject("metaioSDK");
        sdk.AddComponent<metaioSDK>();
        GameObject cam = TestWorld.Child(sdk, "camera");
        cam.AddComponent<Camera>();
        cam.AddComponent<metaioCamera>();
        return TestWorld.Child(sdk, "tracker").AddComponent<metaioTracker>();
    }

    /// <summary>A scene's UI root: the object its screen sits on, under a UI root and panel.</summary>
    static GameObject UI(GameObject root)
    {
        GameObject ui = TestWorld.Child(root, "ui");
        ui.AddComponent<UIRoot>();
        ui.AddComponent<UIPanel>();
        return ui;
    }

    [Fact]
    public void J40_CandleRelitWhenFoundAndBlownOutByALoudMicrophone()
    {
        TestWorld.Begin();
        ARCandleTrackingCallback callback = null;
        ParticleSystem fire = null;
        ARCandleExercise ex = Round<ARCandleExercise>("arcandle", root =>
        {
            callback = Sdk().gameObject.AddComponent<ARCandleTrackingCallback>();
            fire = TestWorld.Child(TestWorld.Child(root, "candle").AddComponent<ARCandle>().gameObject, "fire").AddComponent<ParticleSystem>();
        });
        EngineLoop.RunFrames(30);
        Assert.Same(callback.transform, ex.mCandle.transform.parent);
        Assert.False(fire.isPlaying);
        callback.RaiseTrackingEvent(new List<metaio.TrackingValues> { new metaio.TrackingValues { state = metaio.TrackingState.Found } });
        Assert.True(fire.isPlaying);
        // Past the 5 s limit of one recording the candle still listens.
        EngineLoop.RunFrames(6 * 30);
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
        CandleExercise ex = Round<CandleExercise>("candle", root => { }, e => e.mSheetPrefab = new GameObject("sheet"));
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
        // The bundle's figure model and balloon (exercise_prefab/magictouch).
        TestWorld.Prefabs["paparazzo01"] = go => go.AddComponent<Animator>();
        TestWorld.Prefabs["circle"] = go => go.AddComponent<MagicTouchBallon>();
        MagicTouchUI ui = null;
        MagicTouchExercise ex = Round<MagicTouchExercise>("magictouch", root =>
        {
            TestWorld.Child(root, "camera").AddComponent<Camera>().tag = "MainCamera";
            GameObject u = UI(root);
            MagicTouchGuideUI guide = Frame<MagicTouchGuideUI>(u, "Guide");
            guide._GuideLine = Label(guide.gameObject, "count");
            guide._GuideLine.gameObject.AddComponent<TweenScale>();
            Frame<MagicTouchPlayingUI>(u, "Play");
            GameObject result = Frame<MagicTouchResultUI>(u, "Result").gameObject;
            ui = u.AddComponent<MagicTouchUI>();
            ui.playProgerss = TestWorld.Child(u, "bar").AddComponent<UISlider>();
            ui.playComboLabe = Label(u, "combo");
            ui.playComboLabe.gameObject.AddComponent<TweenScale>();
            ui.resultComboLabel = Label(result, "combo");
            ui.resultScoreLabel = Label(result, "score");
        }, e =>
        {
            GameObject role = Prefab("role");
            MagicTouchRole r = role.AddComponent<MagicTouchRole>();
            r._Rigid = role.AddComponent<Rigidbody>();
            r.paparazzo = TestWorld.Child(role, "paparazzo");
            r.ballonList.Add(TestWorld.Child(role, "base").AddComponent<MagicTouchBallonBase>());
            e.paparazzo = role;
        });
        EngineLoop.Step();
        Assert.True(EngineLoop.RunUntil(() => ex.mISM.ContainsState("Playing"), 600));
        // The figure comes in with its balloon, once both are loaded.
        MagicTouchBallon popped = null;
        Assert.True(EngineLoop.RunUntil(() => (popped = Array.Find(GameObject.FindObjectsOfType<MagicTouchBallon>(), b => b.owner != null)) != null, 100));
        EngineLoop.Step();
        PointCloudRecognizer shapes = GameObject.Find("logic").GetComponent<PointCloudRecognizer>();
        shapes.Raise(new PointCloudGesture { RecognizedTemplate = new PointCloudGestureTemplate { name = "square" } });
        Assert.False(popped.recongnized);
        shapes.Raise(new PointCloudGesture { RecognizedTemplate = new PointCloudGestureTemplate { name = "circle_2" } });
        Assert.True(popped.recongnized);
        Assert.True(EngineLoop.RunUntil(() => ui.resultScoreLabel.gameObject.activeInHierarchy, 3000));
        Assert.Equal("10", ui.resultScoreLabel.text);
        Assert.Equal("1", ui.resultComboLabel.text);
    }

    [Fact]
    public void J39_FruitFallsFromAboveTheTrackedSurfaceAndBurstsOnIt()
    {
        TestWorld.Begin();
        ARFruitInstantCallback callback = null;
        FruitGenerator generator = null;
        Round<ARFruitExercise>("arfruit", root =>
        {
            callback = Sdk().gameObject.AddComponent<ARFruitInstantCallback>();
            generator = TestWorld.Child(root, "generator").AddComponent<FruitGenerator>();
            TestWorld.Child(generator.gameObject, "Plane").AddComponent<BoxCollider>().size = new Vector3(1000, 1, 1000);
            // The fruit prefab: a falling body whose trail and burst are particle prefabs.
            GameObject prefabs = TestWorld.Child(root, "prefabs");
            prefabs.SetActive(false);
            generator._Prefab = TestWorld.Child(prefabs, "fruit");
            generator._Prefab.AddComponent<Rigidbody>();
            generator._Prefab.AddComponent<BoxCollider>();
            FruitEntity fruitEntity = generator._Prefab.AddComponent<FruitEntity>();
            fruitEntity.projectileParticle = TestWorld.Child(prefabs, "trail");
            fruitEntity.impactParticle = TestWorld.Child(prefabs, "burst");
            fruitEntity.trailParticles = new GameObject[0];
            GameObject ui = UI(root);
            Frame<UIFrameBase>(ui, "Idle");
            Frame<UIFrameBase>(ui, "InGame");
            ui.AddComponent<ARFruitUI>();
        }, e => e._Generator = generator);
        EngineLoop.Step();
        Assert.True(Frames().Get("Idle").gameObject.activeSelf);
        GameStateController.Instance.GetCurrentUI<ARFruitUI>().OnStartExercise();
        Assert.True(Frames().Get("InGame").gameObject.activeSelf);
        callback.RaiseTrackingEvent(new List<metaio.TrackingValues> { new metaio.TrackingValues { state = metaio.TrackingState.Found, translation = new Vector3(10, 0, 0), rotation = Quaternion.identity } });
        Assert.True(EngineLoop.RunUntil(() => GameObject.Find("fruit(Clone)") != null, 600));
        GameObject fruitGo = GameObject.Find("fruit(Clone)");
        Vector3 fruit = fruitGo.transform.position;
        Assert.Equal(300f, fruit.y, 3);
        Assert.InRange(fruit.x, 10f - generator.Radius, 10f + generator.Radius);
        // It falls to the surface, where it bursts and is gone.
        EngineLoop.RunFrames(30);
        Assert.True(fruitGo.transform.position.y < 300f);
        Assert.True(EngineLoop.RunUntil(() => fruitGo == null, 600));
        Assert.InRange(GameObject.Find("burst(Clone)").transform.position.y, -5f, 5f);
        // A lost surface leaves the spawner where it was last tracked.
        callback.RaiseTrackingEvent(new List<metaio.TrackingValues> { new metaio.TrackingValues { state = metaio.TrackingState.Lost, translation = new Vector3(-90, 0, 0), rotation = Quaternion.identity } });
        Assert.Equal(10f, generator.transform.position.x, 3);
    }

    [Fact]
    public void J42_FoundFaceShowsTheIdolAndLostFaceTheHint()
    {
        TestWorld.Begin();
        metaioTracker tracker = null;
        MainCharacterBehavior character = null;
        GameObject hint = null;
        Round<ARFaceExercise>("arface", root =>
        {
            tracker = Sdk();
            GameObject c = TestWorld.Child(root, "character");
            c.AddComponent<CharacterAvatarBehavior>();
            c.AddComponent<CharacterControllerBehavior>();
            character = c.AddComponent<MainCharacterBehavior>();
            GameObject ui = UI(root);
            hint = TestWorld.Child(ui, "hint");
            ui.AddComponent<ARFaceUI>().showFace = hint;
        }, e =>
        {
            e._metaioTracker = tracker;
            e._Character = character;
            e.wings = Prefab("wings");
        });
        Assert.True(EngineLoop.RunUntil(() => MiscUtility.FindTransformRecursive(character.transform, "wings(Clone)") != null, 30));
        EngineLoop.RunFrames(3);
        List<string> logged = TestWorld.Logged();
        tracker.Raise(true);
        Assert.False(hint.activeSelf);
        Assert.True(character.GetComponentInChildren<SkinnedMeshRenderer>(true).enabled);
        // It plays one of the effects of the bundle effect/arface on the idol, until the face is lost.
        Func<Transform> effect = () => Array.Find(character.GetComponentsInChildren<Transform>(true), t => t.name.StartsWith("effect_", StringComparison.OrdinalIgnoreCase));
        Assert.True(EngineLoop.RunUntil(() => effect() != null, 60));
        Assert.DoesNotContain(logged, l => l.Contains("Failed downloading bundle"));
        tracker.Raise(false);
        EngineLoop.Step();
        Assert.Null(effect());
        Assert.True(hint.activeSelf);
        Assert.False(character.GetComponentInChildren<SkinnedMeshRenderer>(true).enabled);
    }

    [Fact]
    public void J43_InstantTrackingLoadsTheCapturedConfiguration()
    {
        TestWorld.Begin();
        InstantTrackingCallback callback = null;
        ARInstantUI ui = null;
        Round<ARInstantExercise>("arinstant", root =>
        {
            callback = Sdk().gameObject.AddComponent<InstantTrackingCallback>();
            ui = UI(root).AddComponent<ARInstantUI>();
        });
        EngineLoop.Step();
        // The loading screen is gone once the exercise has reset its tracking.
        Assert.Null(UnityEngine.Object.FindObjectOfType<LoadingUI>());
        ui.OnInstant();
        Assert.True(GUI.enabled);
        callback.RaiseInstantTrackingEvent("instant.xml");
        Assert.False(GUI.enabled);
    }

    /// <summary>
    /// The VR rig as the VR3D scenes hold it: the gyroscope's stereo camera and, 30 degrees left of the view at start,
    /// the look trigger, a box on the VRUIPhysics layer with its On and Off marks; the device held upright.
    /// </summary>
    static Transform Rig(GameObject root, out GyroscopeCameraEventTrigger trigger)
    {
        GameObject rig = TestWorld.Child(root, "3d");
        rig.AddComponent<Camera>();
        rig.AddComponent<GyroscopeCameraController>();
        rig.AddComponent<s3dCamera>();
        GameObject look = TestWorld.Child(rig, "trigger");
        look.layer = LayerMask.NameToLayer("VRUIPhysics");
        look.AddComponent<BoxCollider>().size = new Vector3(4, 4, 4);
        look.transform.localPosition = Quaternion.Euler(0f, -30f, 0f) * new Vector3(0f, 0f, 20f);
        trigger = look.AddComponent<GyroscopeCameraEventTrigger>();
        TestWorld.Child(look, "On");
        TestWorld.Child(look, "Off");
        Turn(0f);
        return rig.transform;
    }

    /// <summary>The gyroscope's attitude for the device held upright and turned yaw degrees right: its camera looks level that way.</summary>
    static void Turn(float yaw)
    {
        Quaternion q = Quaternion.Euler(-90f, 0f, 0f) * Quaternion.Euler(0f, yaw, 0f);
        Input.gyro.attitude = new Quaternion(q.x, q.y, -q.z, -q.w);
    }

    [Fact]
    public void J44_LookTriggerMovesTheCameraAndAnExplodedMeteorScores()
    {
        TestWorld.Begin();
        GyroscopeCameraEventTrigger trigger = null;
        Transform cam = null;
        VR3DMeteorExercise ex = Round<VR3DMeteorExercise>("vr3dmeteor", root =>
        {
            cam = Rig(root, out trigger);
            // A meteor shower 30 ahead, where the trigger turns the view: every 2 s a meteor, a body on the ScenePhysics layer.
            GameObject meteor = TestWorld.Child(Prefab("prefabs"), "meteor");
            meteor.layer = LayerMask.NameToLayer("ScenePhysics");
            meteor.AddComponent<Rigidbody>();
            meteor.AddComponent<BoxCollider>().size = new Vector3(10, 10, 10);
            meteor.AddComponent<Meteor>();
            MeteorShower shower = TestWorld.Child(root, "shower").AddComponent<MeteorShower>();
            shower.transform.position = Quaternion.Euler(0f, 30f, 0f) * new Vector3(0f, 0f, 30f);
            shower._MeteorShowerEffectPrefab = meteor;
            shower._Radius = 0f;
        }, e =>
        {
            e._3dCamera = cam.GetComponent<s3dCamera>();
            e._Trigger = trigger;
        });
        EngineLoop.RunFrames(10);
        Assert.Same(cam.GetComponent<Camera>(), MonoSingleton<CameraManager>.Instance.mCurrentCamera);
        Assert.Equal(Vector3.zero, cam.position);
        // Turning right brings the look trigger to the middle of the view: the camera flies on.
        Turn(30f);
        EngineLoop.RunFrames(10);
        Assert.True(cam.position.z > 0f);
        // The shower's first meteor comes in view; gazed at, it explodes and scores.
        Assert.Null(GameObject.Find("meteor(Clone)"));
        Assert.True(EngineLoop.RunUntil(() => ex._CurrentScore == 100, 100));
        EngineLoop.Step();
        Assert.Null(GameObject.Find("meteor(Clone)"));

        // The result frame shows the score; its return button leaves the round for the game hall.
        GameObject resultGo = TestWorld.Child(ex.gameObject, "Result");
        resultGo.SetActive(false);
        VR3DMeteorResultFrameUI result = resultGo.AddComponent<VR3DMeteorResultFrameUI>();
        result._curScoreNum = Label(resultGo, "score");
        resultGo.SetActive(true);
        Assert.Equal("100", result._curScoreNum.text);
        result.OnReturn();
        Assert.True(EngineLoop.RunUntil(() => result == null, 300));
        Assert.Equal("gameentry", MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneEventID);
    }

    [Fact]
    public void J46_GuideChecksAndRestsWithTheStepPastTheTutorial()
    {
        TestWorld.Begin();
        GuideTargetBase target = null;
        Round<CandleExercise>("candle", root =>
        {
            target = TestWorld.Child(root, "target").AddComponent<GuideTargetBase>();
            target._StepIDList = new List<int> { 0 };
        });
        GuideSystem guide = MonoSingleton<GuideSystem>.Instance;
        EngineLoop.RunFrames(2);
        Assert.False(target.enabled);
        Assert.True(guide.mISM.ContainsState("Idle"));
        Assert.Null(guide._CurrentGuideStep);
        UnityEngine.Object.Destroy(guide.gameObject);
        EngineLoop.Step();
        Assert.Equal(99, PlayerPrefs.GetInt("GuideSeqIndex", 0));
    }

    [Fact]
    public void J37_CharacterShotTapOnThePoseInViewScores()
    {
        TestWorld.Begin();
        metaioTracker tracker = null;
        ARCharacterShotCharacterBehavior idol = null;
        ARCharacterShotShotManager shots = null;
        ARCharacterShotInGameFrameUI game = null;
        ARCharacterShotGameResultFrameUI result = null;
        ARCharacterShotExercise ex = Round<ARCharacterShotExercise>("archaractershot", root =>
        {
            tracker = Sdk();
            idol = TestWorld.Character<ARCharacterShotCharacterBehavior>(root.transform);
            GameObject ui = UI(root);
            Frame<UIFrameBase>(ui, "Idle");
            ARCharacterShotGuideFrameUI guide = Frame<ARCharacterShotGuideFrameUI>(ui, "Guide");
            guide._CountLabel = Label(guide.gameObject, "count");
            guide._CountLabel.gameObject.AddComponent<TweenScale>();
            guide._GuideLine = Label(guide.gameObject, "line");
            game = Frame<ARCharacterShotInGameFrameUI>(ui, "InGame");
            game._FinishCount = Label(game.gameObject, "score");
            game._LostAlert = Label(game.gameObject, "lost");
            game._ReadyShow = Label(game.gameObject, "ready");
            game._TimeProgress = TestWorld.Child(game.gameObject, "time").AddComponent<UISlider>();
            game._AngProgress = TestWorld.Child(game.gameObject, "angle").AddComponent<UISlider>();
            result = Frame<ARCharacterShotGameResultFrameUI>(ui, "Result");
            result.PhotoCount = Label(result.gameObject, "photos");
            result.Score = Label(result.gameObject, "points");
            ui.AddComponent<ARCharacterShotUI>();
            shots = TestWorld.Child(root, "shots").AddComponent<ARCharacterShotShotManager>();
            shots._TargetCamera = TestWorld.Child(root, "target").AddComponent<Camera>();
            // A viewpoint marker: a box that the aim ray picks on the CharacterPhysics layer.
            shots._PrefabShotHead = Prefab("ShotsHead");
            shots._PrefabShotHead.layer = LayerMask.NameToLayer("CharacterPhysics");
            shots._PrefabShotHead.AddComponent<BoxCollider>().size = new Vector3(40, 40, 40);
        }, e =>
        {
            e._Game = idol.gameObject;
            e._Flicker = TestWorld.Child(e.gameObject, "flicker").AddComponent<Animator>();
        });
        Assert.True(EngineLoop.RunUntil(() => idol.mISM != null, 10));
        Assert.Same(tracker.transform, idol.transform.parent);
        Assert.True(idol.mISM.ContainsState("ARCharacterShot"));
        Start(Frames().Get("Guide"));
        Assert.Equal(1, shots.transform.childCount);
        // The device is held just behind the pose's viewpoint (C1: 300 before the idol, 100 up, looking down at it),
        // aimed exactly along it; a tap takes the photo: its score and the bonus of the cleared pose, and the game ends.
        EngineLoop.RunFrames(2);
        Transform view = ex.mMonoCamera.transform;
        view.position = new Vector3(0, 100, -320);
        view.rotation = shots.transform.GetChild(0).rotation;
        EngineLoop.Step();
        Assert.True(game._ReadyShow.gameObject.activeSelf);
        GameObject.Find("logic").SendMessage("OnTap", new TapGesture { Taps = 1 });
        Assert.Equal(200, ex._CurrentScore);
        Assert.True(EngineLoop.RunUntil(() => Frames().Get("Result").gameObject.activeSelf, 300));
        Assert.Equal(0, shots.transform.childCount);
        Assert.Equal(("1", "200"), (result.PhotoCount.text, result.Score.text));
    }

    [Fact]
    public void J38_StayingBehindTheIdolWinsAndInFrontLoses()
    {
        TestWorld.Begin();
        Camera cam = null;
        CharacterBehavior idol = null;
        ARRunInCircleInGameFrameUI game = null;
        ARRunInCircleExercise ex = Round<ARRunInCircleExercise>("arrunincircle", root =>
        {
            cam = Sdk().transform.parent.GetComponentInChildren<Camera>();
            cam.tag = "MainCamera";
            idol = TestWorld.Character<CharacterBehavior>(root.transform);
            GameObject ui = UI(root);
            Frame<UIFrameBase>(ui, "Idle");
            game = Frame<ARRunInCircleInGameFrameUI>(ui, "InGame");
            ARRunInCircleUINavMap map = game._NavMap = TestWorld.Child(game.gameObject, "map").AddComponent<ARRunInCircleUINavMap>();
            map._WinRange = TestWorld.Child(map.gameObject, "win").AddComponent<Light2D>();
            map._DangerRange = TestWorld.Child(map.gameObject, "danger").AddComponent<Light2D>();
            map._AlertDist = TestWorld.Child(map.gameObject, "alert").AddComponent<Light2D>();
            map._Me = TestWorld.Child(map.gameObject, "me").AddComponent<UISprite>();
            TestWorld.Child(game.gameObject, "time").AddComponent<UISlider>();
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
        // The Idle frame's start button plays the exercise.
        ex.Play();
        EngineLoop.Step();
        Assert.Equal("Enter Win Range", game._Message.text);
        Assert.Equal("Too Near to Leave!", game._DistanceMsg.text);
        Assert.True(EngineLoop.RunUntil(() => game._WinTimes.text == "Win : 1", 300));
        cam.transform.position = new Vector3(0, 0, 1000);
        Assert.True(EngineLoop.RunUntil(() => game._LoseTimes.text == "Lose : 1", 600));
    }

    [Fact]
    public void J45_TheAnimalChasesTheGirlAndTheTriggerMovesTheCamera()
    {
        TestWorld.Begin();
        TestWorld.Prefabs["girl"] = TestWorld.Prefabs["rabbit"] = TestWorld.Model;
        GyroscopeCameraEventTrigger trigger = null;
        Transform cam = null;
        VR3DMiniCharacterController girl = null, animal = null;
        Round<VR3DCharacterExercise>("vr3dcharacter", root =>
        {
            cam = Rig(root, out trigger);
            girl = TestWorld.Child(root, "girl").AddComponent<VR3DMiniCharacterController>();
            girl.transform.position = new Vector3(0, 0, 50);
            girl._BundleName = "vr3dcharacter";
            girl._AssetName = "girl";
            girl._AIFile = "VR3D_AnimalAI";
            animal = TestWorld.Child(root, "animal").AddComponent<VR3DMiniCharacterController>();
            animal.transform.rotation = Quaternion.Euler(0, 90, 0);
            animal._BundleName = "vr3dcharacter";
            animal._AssetName = "rabbit";
            animal._AIFile = "VR3D_AnimalAI";
        }, e =>
        {
            e._3dCamera = cam.GetComponent<s3dCamera>();
            e._Trigger = trigger;
            e._MainCharacter = girl;
            e._MainAnimal = animal;
        });
        Assert.True(EngineLoop.RunUntil(() => girl.transform.childCount > 0, 100));
        Assert.Equal("girl(Clone)", girl.transform.GetChild(0).name);
        Assert.True(animal.mISM.ContainsState("Idle"));
        // After the AI's wait the animal, which faced aside, turns and runs straight at the girl.
        Assert.True(EngineLoop.RunUntil(() => animal.mISM.ContainsState("Catch"), 300));
        EngineLoop.RunFrames(5);
        Assert.True(animal.transform.position.z > 0f);
        Assert.Equal(0f, animal.transform.position.x, 3);
        Assert.Equal(Vector3.zero, cam.position);
        Turn(30f);
        EngineLoop.RunFrames(10);
        Assert.True(cam.position.z > 0f);
    }
}
