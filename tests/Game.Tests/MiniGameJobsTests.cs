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
}
