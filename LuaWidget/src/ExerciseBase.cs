/*
 * Base behaviour for an exercise mini-game. It swaps the screen to the subclass's orientation
 * while enabled and routes the start and end of a game either through network commands or,
 * offline, straight to empty virtual hooks. When online, RequestStartGame leads through
 * OnStartReceive to OnRequestStartGame. RequestEndGame leads through OnEndReceive to
 * OnRequestEndGame with the server's score9, and registers OnRequestReceive for the record
 * command, which then calls OnRequestRecordGame. Rank data is shared through RuntimeGameRankData,
 * and OnDestroy unregisters all four response handlers.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class ExerciseBase : MonoBehaviour
{
    public int gameID = 600000;
    /// <summary>
    /// Holds the orientation that was active before OnEnable, so OnDisable can put it back.
    /// </summary>
    ScreenOrientation _OldScreenOrientation;

    /// <summary>
    /// Subclasses override this to choose the orientation used while the exercise is enabled.
    /// </summary>
    public virtual ScreenOrientation _ScreenOrientation
    {
        get { return ScreenOrientation.Portrait; }
    }

	public virtual string GetSelfName()
    {
        return "exercisebase";
    }

    protected virtual void Awake()
    {
        GameStateController.Instance.Logic_UI_Pair();

        MonoSingleton<GuideSystem>.Instance.CheckGuideData();
        MonoSingleton<GuideSystem>.Instance.ToChecking();
    }

    /// <summary>
    /// Listeners are removed on destroy so callbacks never reach a destroyed exercise.
    /// </summary>
    protected virtual void OnDestroy()
    {
        ExerciseStartCmd cmd1 = Singleton<NetworkUtility>.Instance.GetCmd<ExerciseStartCmd>();
        cmd1.UnregisterListen(OnStartReceive);

        ExerciseCmd cmd2 = Singleton<NetworkUtility>.Instance.GetCmd<ExerciseCmd>();
        cmd2.UnregisterListen(OnEndReceive);

        ExerciseRecordCmd cmd3 = Singleton<NetworkUtility>.Instance.GetCmd<ExerciseRecordCmd>();
        cmd3.UnregisterListen(OnRequestReceive);

        GameEntryOwnRecordCmd cmd4 = Singleton<NetworkUtility>.Instance.GetCmd<GameEntryOwnRecordCmd>();
        cmd4.UnregisterListen(OnMyRankReceive);
    }

    void OnEnable()
    {
        // The current orientation must be read before it is overwritten, or OnDisable would
        // restore the exercise's own orientation.
        _OldScreenOrientation = Screen.orientation;
        Screen.orientation = _ScreenOrientation;
    }

    void OnDisable()
    {
        Screen.orientation = _OldScreenOrientation;
    }

    protected virtual void Start()
    {
        MonoSingleton<ARGuideSystem>.Instance.ReloadStep();
    }
	
	protected virtual void Update ()
    {

    }

    //打开游戏界面时初始化游戏
    public virtual void RequestStartGame()
    {
        if (GameStateController.Instance.IsNetWorkMode)
        {
            ExerciseStartCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<ExerciseStartCmd>();
            cmd.Send(gameID, OnStartReceive);

            RuntimeGameRankData dt = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>();
            AllStarProto.sRank srank = dt.GetOwnRank(gameID);

            // Own rank is fetched only when it is not cached yet, so the result screen can read it
            // later without another request.
            if (srank == null)
            {
                GameEntryOwnRecordCmd cmd2 = Singleton<NetworkUtility>.Instance.GetCmd<GameEntryOwnRecordCmd>();
                cmd2.Send(gameID, OnMyRankReceive);
            }

            // The indicator is hidden again in OnStartReceive.
            Singleton<WaitingIndicator>.Instance.Show();
        }
        else
        {
            OnRequestStartGame();
        }
    }

    /// <summary>
    /// Failed or unexpected responses are ignored, so the cached own rank stays unset.
    /// </summary>
    void OnMyRankReceive(object obj, int error)
    {
        AllStarProto.sGetMyRankResp resp = obj as AllStarProto.sGetMyRankResp;
        if (error != 0 || resp == null)
            return;

        RuntimeGameRankData dt = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>();
        dt.SetOwnRankInfo(resp.rank);
    }

    /// <summary>
    /// The error code is not checked, so the start hook runs whether or not the server accepted the
    /// start.
    /// </summary>
    protected virtual void OnStartReceive(object obj, int error)
    {
        Singleton<WaitingIndicator>.Instance.Hide();

        OnRequestStartGame();
    }

    protected virtual void OnRequestStartGame()
    {

    }

    //游戏结束
    public virtual void RequestEndGame(int score)
    {
        if (GameStateController.Instance.IsNetWorkMode)
        {
            ExerciseCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<ExerciseCmd>();
            cmd.Send(score, OnEndReceive);

            ExerciseRecordCmd cmd2 = Singleton<NetworkUtility>.Instance.GetCmd<ExerciseRecordCmd>();
            // Nothing is sent here; OnRequestReceive runs only when a record response for this
            // command arrives.
            cmd2.RegisterListen(OnRequestReceive);
        }
        else
        {
            // The offline path takes the hook's default score9 of 0.
            OnRequestEndGame();
        }
    }

    //游戏中途取消
    public virtual void RequestEndGameHalfway()
    {
        // Cancelling sends a score of 0 with no callback, so no result screen follows.
        if (GameStateController.Instance.IsNetWorkMode)
        {
            ExerciseCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<ExerciseCmd>();
            cmd.Send(0, null);
        }
    }

    protected virtual void OnEndReceive(object obj, int error)
    {
        // On a server error the result screen still opens, with a best score of 0.
        if (error == 0)
        {
            AllStarProto.sAwardGameResp resp = obj as AllStarProto.sAwardGameResp;

            RuntimeGameRankData dt = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>();
            dt.SetGameInfo(resp.game);

            // The best score from the server reaches the subclass hook, which fills the result
            // screen.
            OnRequestEndGame(resp.game.score9);
        }
        else
        {
            OnRequestEndGame(0);
        }
    }

    /// <summary>
    /// The rank is cached only on success, but OnRequestRecordGame runs in every case.
    /// </summary>
    protected virtual void OnRequestReceive(object obj, int error)
    {
        AllStarProto.sGameScroe9Resp resp = obj as AllStarProto.sGameScroe9Resp;

        RuntimeGameRankData dt = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeGameRankData>();
        if (error == 0 && resp != null)
            dt.SetOwnRankInfo(resp.rank);

        OnRequestRecordGame();
    }

    protected virtual void OnRequestRecordGame()
    {

    }

    protected virtual void OnRequestEndGame(int score9 = 0)
    {

    }

    public virtual void OnQuitExercise()
    {
        // Quitting hands control back to the game entry screen.
        GameStateController.Instance.SwitchToGameEntry();
    }

    public virtual void OnStartExercise()
    {

    }

    public virtual void OnTap(TapGesture gesture)
    {

    }
}
