/*
 * Runs a timed exercise as a three-state machine: Idle asks the UI to prepare, the guide
 * countdown's StartGame pushes Playing, and Playing ends in End. Playing spawns paparazzi from a
 * SpawnPool at a fixed interval. Each paparazzo's role model is cached per role type, or loaded
 * and cached through OnSetPaparazzo. Finger events draw one line per finger index. Start registers
 * the finger handlers, and OnDestroy unregisters them, clears the pool and cache, and exits the
 * machine.
 */
using UnityEngine;
using System.Collections.Generic;

public class MagicTouchExercise : ExerciseBase
{
    [HideInInspector]
    public PathologicalGames.SpawnPool mPool;
    private Vector3 InitHorizontalPos;
    public MagicTouchPaint paintTempalte;

    public ISMStateMachine<MagicTouchExercise> mISM;

    public GameObject paparazzo;

    /// <summary>
    /// The key is the finger index. Finger 0 uses the scene's template, and other fingers get
    /// copies on their first move.
    /// </summary>
    private Dictionary<int, MagicTouchPaint> paintDict = new Dictionary<int, MagicTouchPaint>();
    [HideInInspector]
    public Dictionary<string, Transform> roleTransformDict = new Dictionary<string, Transform>();

    /// <summary>
    /// SetDifficultyLv may overwrite this in Start. Each Playing round reads it again.
    /// </summary>
    public float totalLastTime = 30F;

    /// <summary>
    /// This only gates StartGame. Pausing does not stop a round already in Playing.
    /// </summary>
    private bool _playGame = true;

    public override string GetSelfName()
    {
        return "magictouch";
    }

    private void MakeISM()
    {
        mISM = new ISMStateMachine<MagicTouchExercise>(this);
        mISM.CreateAndAdd<MagicTouchExerciseIdleState>("Idle", this);
        mISM.CreateAndAdd<MagicTouchExercisePlayingState>("Playing", this);
        mISM.CreateAndAdd<MagicTouchExerciseEndState>("End", this);
        // Starting in Idle triggers RequestStartGame right away.
        mISM.Push("Idle");
    }

	protected override void Start()
	{
        base.Start();
        MonoSingleton<CameraManager>.Instance.SetCamera(null, null, null);

        MagicTouchUI ui = GameStateController.Instance.GetCurrentUI<MagicTouchUI>();
        // The difficulty setting is applied before the UI copies the round length.
        Singleton<MagicTouchConfigMgr>.Instance.SetDifficultyLv(1, ref totalLastTime);
        ui.TotalTime = totalLastTime;

		GameStateController.Instance.GetLogicInstance<GameLogic>().RegisterOnFingerMotionEvent(OnFingerMove);
		GameStateController.Instance.GetLogicInstance<GameLogic>().RegisterOnFingerDownEvent(OnFingerDown);
		GameStateController.Instance.GetLogicInstance<GameLogic>().RegisterOnFingerUpEvent(OnFingerUp);

		paintDict.Add(0, paintTempalte);

		Vector3 tempPos = new Vector3(0, Screen.height * 3/4, -Camera.main.transform.position.z);
		InitHorizontalPos = Camera.main.ScreenToWorldPoint(tempPos);

        _playGame = true;

        //CreatePool
        CreatePool();

        MakeISM();
	}

    private void CreatePool()
    {
        GameObject poolobj = GameObject.Find("MagicTouchPool");
        if (poolobj == null)
        {
            // An existing "MagicTouchPool" object is reused; otherwise a new one is made with the
            // SpawnPool component.
            poolobj = new GameObject("MagicTouchPool", new System.Type[] { typeof(PathologicalGames.SpawnPool) });
        }
        mPool = poolobj.GetComponent<PathologicalGames.SpawnPool>();
        mPool.poolName = "MagicTouchPool";
        // The pool is parented under the exercise, so it is destroyed along with it.
        mPool.transform.parent = this.transform;

        //clear
        roleTransformDict.Clear();
    }

    public void GeneratePaparazzo()
    {
        MagicTouchConfig mtc = Singleton<MagicTouchConfigMgr>.Instance.RandomElement();
        if (mtc == null)
        {
            ATrace.LogError("Magictouch config error.");
            return;
        }

        var t = mPool.Spawn(paparazzo.transform);
        MagicTouchRole mtr = t.GetComponent<MagicTouchRole>();

        // For example, roleType 3 gives "paparazzo03". This key must match the name of the loaded
        // object used in OnSetPaparazzo.
        string key = string.Format("paparazzo0{0}", mtc.roleType);
        if (roleTransformDict.ContainsKey(key))
        {
            Transform pararazzoRoleParent = roleTransformDict[key];
            Transform pararazzoRole = mPool.Spawn(pararazzoRoleParent);
            
            MiscUtility.ChangeTransformParentZero(mtr.paparazzo.transform, pararazzoRole, true);
            
            mtr.anim = pararazzoRole.GetComponent<Animator>();
            mtr.paparazzoTransform = pararazzoRole;
        }
        else
        {
            // The role model attaches later in OnSetPaparazzo. Signs and Initialize still run
            // below in the same call.
            BaseLoader<ExerciseLoader>.Instance.StartLoadPrefab("magictouch", key, OnSetPaparazzo, mtr, false);
        }

        mtr.BeforeCreateSign();
        foreach (var pair in mtc.signDict)
        {
            mtr.CreateSign(pair.Key, pair.Value, this);
        }

        mtr.Initialize(mtc.score, mtc.speed);
    }

    void OnSetPaparazzo(System.Object obj, System.Object callbackparam)
    {
        var o = obj as GameObject;
        // The dictionary key is the loaded object's name, which has to match the
        // paparazzo0{roleType} key. Two loads of the same key may finish before the first is
        // cached, so the entry is set rather than added.
        roleTransformDict[o.name] = o.transform;

        var pararazzoRole = mPool.Spawn(o.transform);
        pararazzoRole.rotation = new Quaternion(0,0,0,0);
        var mtr = callbackparam as MagicTouchRole;
        // The role's paparazzo child is moved under the spawned model, in the same way as the
        // cached path above.
        MiscUtility.ChangeTransformParentZero(mtr.paparazzo.transform, pararazzoRole.transform, true);
           
        mtr.anim = pararazzoRole.GetComponent<Animator>();
        mtr.paparazzoTransform = pararazzoRole.transform;
    }

    public void Despawn(Transform tran)
    {
        if (null != tran)
        {
            tran.parent = mPool.transform;
            // Note:不能用tran.SetActive(false)
            mPool.Despawn(tran);
        }
    }

	protected override void OnRequestStartGame()
	{
        MagicTouchUI ui = GameStateController.Instance.GetCurrentUI<MagicTouchUI>();
        // The UI prepares the game; the guide countdown then leads to StartGame.
        ui.PrepareGame();
    }
    

    protected override void OnRequestEndGame(int score9 = 0)
	{
        MagicTouchUI ui = GameStateController.Instance.GetCurrentUI<MagicTouchUI>();
        ui.OnShowResult();
    }

    public void StartGame()
    {
        // After PauseGame, StartGame does nothing until ResumeGame is called.
        if (_playGame == true)
        {
            if (mISM != null)
            {
                mISM.Push("Playing");
            }
        }
    }

    public void PauseGame()
    {
        _playGame = false;
    }

    public void ResumeGame()
    {
        _playGame = true;
    }

    public void EndGame()
    {
        if (mISM != null)
        {
            mISM.Push("End");
        }
    }

	protected override void Update()
	{   
        if (mISM != null)
        {
            // The state machine is stepped before the base update each frame.
            mISM.Update();
        }
		base.Update();
	}

    #region OnDestroy
    protected override void OnDestroy()
	{
		GameStateController.Instance.GetLogicInstance<GameLogic>().UnregisterOnFingerMotionEvent(OnFingerMove);
		GameStateController.Instance.GetLogicInstance<GameLogic>().UnregisterOnFingerDownEvent(OnFingerDown);
		GameStateController.Instance.GetLogicInstance<GameLogic>().UnregisterOnFingerUpEvent(OnFingerUp);
		
        // The pool and the role-model cache are cleared together, so no cached transform outlives
        // its pool.
        mPool.Clear();
        //clear
        roleTransformDict.Clear();

        if (mISM != null)
        {
            // Exit lets the active state run its own Exit.
            mISM.Exit();
        }

        base.OnDestroy();
	}
    #endregion

	public void OnFingerMove(FingerMotionEvent e)
	{
        // The depth equals the camera's distance to z = 0 when the camera is at negative z. A
        // camera at z = -10 gives depth 10, which maps to world z = 0.
        Vector3 tempPos = new Vector3(e.Position.x, e.Position.y, -Camera.main.transform.position.z);
        Vector3 newPoint = Camera.main.ScreenToWorldPoint(tempPos);
		MagicTouchPaint paint;
		if (!paintDict.ContainsKey(e.Finger.Index))
		{
			paint = Instantiate(paintTempalte);
            paintDict.Add(e.Finger.Index, paint);
		}
		else
		{
			paint = paintDict[e.Finger.Index];
		}
		
		// Duplicate points are skipped, so a finger held still adds no vertices.
		if (!paint.pointsList.Contains(newPoint))
		{
			paint.pointsList.Add(newPoint);
			// The vertex count grows by one, and only the new last vertex is set.
			paint.lineRenderer.SetVertexCount(paint.pointsList.Count);
			paint.lineRenderer.SetPosition(paint.pointsList.Count - 1, paint.pointsList[paint.pointsList.Count - 1]);
		}
	}
	
	public void OnFingerDown(FingerDownEvent e)
	{
		// A finger with no paint yet gets one on its first move, without a Begin call.
		if (paintDict.ContainsKey(e.Finger.Index))
		{
			paintDict[e.Finger.Index].Begin();
		}

        // 防止因为第一根手指没有结束就打断
        MonoSingleton<MagicTouchComboMgr>.Instance.Clear();
    }
	
	public void OnFingerUp(FingerUpEvent e)
	{
        if (paintDict.ContainsKey(e.Finger.Index))
        {
            paintDict[e.Finger.Index].End();
        }

        // 防止因为第一根手指没有结束就打断
        MonoSingleton<MagicTouchComboMgr>.Instance.Clear();
    }
}

/// <summary>
/// This state has no per-frame work; it only requests the start of the game on entry.
/// </summary>
public class MagicTouchExerciseIdleState : ISMState<MagicTouchExercise>
{
    public MagicTouchExerciseIdleState(string name, MagicTouchExercise entity, ISMStateMachine<MagicTouchExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[1] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        mEntity.RequestStartGame();
        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        
        base.Execute();

    }
}

/// <summary>
/// Spawns one paparazzo on entry and one more each time secFre seconds pass, until TotalTime has
/// elapsed. It then asks the exercise to end the game.
/// </summary>
public class MagicTouchExercisePlayingState : ISMState<MagicTouchExercise>
{
    // paparazzo generate frequency by second unit (-1 means update each frame)
    private float secFre = 2.0F;
    // total sum up last time
    private float TotalTime = 30F;

    private float curSecTime = 0;
    private float curTotalTime = 0;

    public MagicTouchExercisePlayingState(string name, MagicTouchExercise entity, ISMStateMachine<MagicTouchExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[1] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        // clear all pararazzo
        mEntity.mPool.DespawnAll();
        mEntity.GeneratePaparazzo();

        // Both clocks restart, so every round gets the full time.
        curSecTime = 0;
        curTotalTime = 0;

        TotalTime = mEntity.totalLastTime;
        return base.Enter();
    }


    public override void Execute()
    {
        curTotalTime += Time.deltaTime;
        if (curTotalTime <= TotalTime)
        {
            curSecTime += Time.deltaTime;
            // The leftover fraction is dropped on reset. With TotalTime 30 and secFre 2, this
            // gives the entry spawn plus about 15 more.
            if (curSecTime >= secFre)
            {
                curSecTime = 0;
                mEntity.GeneratePaparazzo();
            }
        }
        else
        {
            // This call repeats every frame that Playing still runs after time is up.
            mEntity.EndGame();
        }
        base.Execute();

    }

    public override void Exit()
    {
        base.Exit();
    }
}

public class MagicTouchExerciseEndState : ISMState<MagicTouchExercise>
{
    public MagicTouchExerciseEndState(string name, MagicTouchExercise entity, ISMStateMachine<MagicTouchExercise> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[1] { "Exclusive" })
    {

    }
    public override bool Enter()
    {
        MagicTouchUI ui = GameStateController.Instance.GetCurrentUI<MagicTouchUI>();
        // Entering End hands control to the UI's EndGame.
        ui.EndGame();
        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {

        base.Execute();

    }
}
