/*
 * Runs an AR minigame around a tracked character: holding the camera in the IsInBackAngDist range
 * scores wins, and holding it in the IsInFrontAngDist range scores losses. ARRunInCircleExercise
 * builds a top-level state machine that starts in Idle. Play pushes Playing, which counts elapsed
 * time and runs a nested machine. In it, Usual, Win and Danger push one another, while InAlert and
 * OutAlert follow the camera distance. These states and the UI frames share the counters and
 * thresholds held on the exercise. The character runs its own machine, which turns it to face the
 * camera.
 */
using System.Collections.Generic;

using UnityEngine;


/// <summary>
/// Shows the Idle frame on entry; it is the starting state, and the state that Result pushes when
/// it exits.
/// </summary>
public class ARRunInCircleExerciseIdleState : ISMState< ARRunInCircleExercise >
{
    public ARRunInCircleExerciseIdleState( string name, ARRunInCircleExercise entity, ISMStateMachine< ARRunInCircleExercise > parentISM, int priority )
        : base( name, entity, parentISM, priority, new string[] { "Exclusive" } )
    {
    }

    public override bool Enter()
    {
        GameStateController.Instance.GetCurrentUI< ARRunInCircleUI >().GetFrameCollection().Show( "Idle" );
        return( base.Enter() );
    }
}

public class ARRunInCircleExerciseGuideState : ISMState< ARRunInCircleExercise >
{
    public ARRunInCircleExerciseGuideState( string name, ARRunInCircleExercise entity, ISMStateMachine< ARRunInCircleExercise > parentISM, int priority )
        : base( name, entity, parentISM, priority, new string[] { "Exclusive" } )
    {
    }

    public override bool Enter()
    {
        return( base.Enter() );
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        base.Execute();
    }

    public override void LateExecute()
    {
        base.Execute();
    }

    public override void FixedExecute()
    {
        base.FixedExecute();
    }

    protected override bool IsOver()
    {
        return( base.IsOver() );
    }

#region Interface
	public override void EndSelf()
	{
		base.EndSelf();
	}

	public override void ReInit()
	{
		base.ReInit();
	}
#endregion
}

#region Setup Args
/// <summary>
/// Holds the round's tuning values and counters. Its distances and angles are measured against the
/// current camera, and the nav map scales the same distances for display.
/// </summary>
public class ARRunInCircleExercise : ARExerciseBase
{
    [HideInInspector] public CharacterBehavior _Character;

    ISMStateMachine< ARRunInCircleExercise > mISM = null;

    /// <summary>
    /// Playing resets these three on entry, and the result screen reads the two counts.
    /// </summary>
    [HideInInspector] public float _CurrentTime;
    [HideInInspector] public int _CurrentWinTimes;
    [HideInInspector] public int _CurrentLoseTimes;

    /// <summary>
    /// _TotalTime is the round length in seconds; Playing reports itself over once _CurrentTime
    /// reaches it.
    /// </summary>
    public float _TotalTime = 30.0f;
    public float _AlertDistance = 3000f;

    /// <summary>
    /// A win uses _WinAng and _WinDistance with IsInBackAngDist; danger uses _DangerAng and
    /// _DangerDistance with IsInFrontAngDist. Both tests are evaluated by CharacterBehavior against
    /// the camera transform.
    /// </summary>
    public float _WinAng = 30;
    public float _WinDistance = 2000;

    public float _DangerAng = 45;
    public float _DangerDistance = 3000;

    /// <summary>
    /// Seconds the character stays in FindingYou, and seconds the camera must stay in the danger or
    /// win range before a loss or win is counted.
    /// </summary>
    public float _FindingTime = 3;
    public float _InDangerTime = 3;
    public float _InWinTime = 1;

#endregion
#region Implementation: ARExerciseBase
    public override string GetSelfName()
    {
        return( "arrunincircle" );
    }
#endregion

#region Monobehavior
    /// <summary>
    /// Loads the current player's role and equipment onto the child character, registers it with
    /// BaseLogic and binds it to the default tracker. Only then does it build the state machine.
    /// Everything after the null check uses _Character directly, so a child CharacterBehavior is
    /// required.
    /// </summary>
    protected override void Start()
    {
        base.Start();

        _Character = this.gameObject.GetComponentInChildren< CharacterBehavior >();

        if ( _Character != null )
        {
            AllStarProto.sRole role = MonoSingleton< RuntimeDataManager >.Instance.Get< RuntimePlayerData >().GetCurrentRole();
            List< AllStarProto.sEquip > equip =  MonoSingleton< RuntimeDataManager >.Instance.Get< RuntimePlayerData >().GetCurrentEquips();
            AllStarProto.sCRole cRole = Singleton<RoleConfig>.Instance.GetCRole( role.cid );
                
            _Character.ChangeCharacter( cRole, equip, null );
        }

        GameStateController.Instance.GetLogicInstance<BaseLogic>().SetCharacter( _Character );

        // The nav map is aimed from the loaded object that OnCharacterLoaded receives, not from
        // the component found here.
        _Character.OnLoadedEvent += OnCharacterLoaded;

        SetObject2Tracker( _Character.gameObject, GetDefaultTracker() );

        MakeISM();
    }

    void OnCharacterLoaded( GameObject go, System.Object param )
    {
        // Points the map at the loaded character and this exercise's camera, then sizes its alert,
        // danger and win ranges from the exercise thresholds.
        ARRunInCircleUINavMap map = GameStateController.Instance.GetCurrentUI< ARRunInCircleUI >().GetFrameCollection().Get<ARRunInCircleInGameFrameUI>( "InGame" )._NavMap;
        
        map.SetTransform( go.transform , mMonoCamera.transform );
        map.SetAlertRadius(_AlertDistance);
        map.SetDangerRange(_DangerDistance,_DangerAng);
        map.SetWinRange(_WinDistance, _WinAng);
    }

    void OnDestroy()
    {
        // Removes the handler added in Start so the character stops calling back into this
        // destroyed exercise.
        _Character.OnLoadedEvent -= OnCharacterLoaded;
    }

    void Update()
    {
        // mISM stays null until Start runs MakeISM, so earlier frames skip the update.
        if ( mISM != null )
        {
            mISM.Update();
        }
    }
#endregion

#region Logic Control
    protected override void ResetTrackingConfig()
    {
        string trackerPath = AssetBundlePlatformPathManager.GetFullSaveZipStarPathOnDevice( "starlistex/starlistex/TrackingData_MarkerlessFast.xml" );
        mSDK.ResetTrackingConfiguration( trackerPath );
    }

    void MakeISM()
    {
        // Only Idle is pushed, so the exercise begins there; Playing, Guide and Result are only
        // registered until Play or Stop push them.
        mISM = new ISMStateMachine< ARRunInCircleExercise >( this );

        mISM.CreateAndAdd< ARRunInCircleExerciseIdleState >( "Idle" , this );
        mISM.CreateAndAdd< ARRunInCircleExercisePlayingState >( "Playing", this );
        mISM.CreateAndAdd< ARRunInCircleExerciseGuideState >( "Guide" , this );
        mISM.CreateAndAdd< ARRunInCircleExerciseResultState >( "Result" , this );

        mISM.Push( "Idle" );
    }

    /// <summary>
    /// Ignored while Playing is already in the machine, so repeated calls neither restart the round
    /// nor reset its counters.
    /// </summary>
    public void Play()
    {
        if ( mISM.ContainsState( "Playing" ) == true )
        {
            return;
        }

        mISM.Push( "Playing" );
    }

    /// <summary>
    /// Pushes Result only if it is not already present, so repeated calls give a single result
    /// screen.
    /// </summary>
    public void Stop()
    {
        if ( mISM.ContainsState( "Result" ) != true )
        {
            mISM.Push( "Result" );
        }
    }

    /// <summary>
    /// Measures the character's distance to the current camera. The value must be strictly below
    /// _AlertDistance, so a distance of exactly 3000 counts as out of range with the default.
    /// </summary>
    public bool IsInAlertRange()
    {
        if (_Character.GetDistance(MonoSingleton<CameraManager>.Instance.mCurrentCamera.transform) < _AlertDistance )
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Each loss increments the counter, refreshes the in-game label and plays the lose sound.
    /// </summary>
    public void Lose()
    {
        _CurrentLoseTimes++;

        GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Get<ARRunInCircleInGameFrameUI>("InGame").SetLose(_CurrentLoseTimes);

        string exerName = GetSelfName();
        MonoSingleton<SoundManager>.Instance.StartPlaySound( "audio/base" , "lose");
    }

    /// <summary>
    /// A win also starts an effect on the character object, scaled by that object's world x scale.
    /// </summary>
    public void Win()
    {
        _CurrentWinTimes++;

        GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Get<ARRunInCircleInGameFrameUI>("InGame").SetWin(_CurrentWinTimes);

        MonoSingleton<SoundManager>.Instance.StartPlaySound( "audio/base" , "win");

        Singleton<ParticleEffectMgr>.Instance.StartPlayEffect( "magic" , "Effect_1" , Vector3.zero , _Character.mCharacterObject.transform , _Character.mCharacterObject.transform.lossyScale.x , false , "CharacterPhysics" );
    }

    public bool IsInDanger()
    {
        return _Character.IsInFrontAngDist( MonoSingleton<CameraManager>.Instance.mCurrentCamera.transform,_DangerAng , _DangerDistance);
    }

    public bool IsInWin()
    {
        return _Character.IsInBackAngDist( MonoSingleton<CameraManager>.Instance.mCurrentCamera.transform, _WinAng , _WinDistance );
    }
#endregion

}


#region Exercise Stage
/// <summary>
/// Owns the nested machine for one timed round; Execute advances the clock before calling the base.
/// </summary>
public class ARRunInCircleExercisePlayingState : ISMISMState< ARRunInCircleExercise >
{
    public ARRunInCircleExercisePlayingState( string name, ARRunInCircleExercise entity, ISMStateMachine< ARRunInCircleExercise > parentISM, int priority )
        : base( name, entity, parentISM, priority, new string[] { "Exclusive" } )
    {
    }
	
    public override bool Enter()
    {
        // Entry resets both labels and all three counters, so each round starts from zero.
        GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Show("InGame");
        GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Get<ARRunInCircleInGameFrameUI>("InGame").SetWin(0);
        GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Get<ARRunInCircleInGameFrameUI>("InGame").SetLose(0);
        mEntity._CurrentLoseTimes = 0;
        mEntity._CurrentTime = 0;
        mEntity._CurrentWinTimes = 0;
        return( base.Enter() );
    }
	
    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        mEntity._CurrentTime += Time.deltaTime;

        base.Execute();
    }

    /// <summary>
    /// Over once _CurrentTime reaches _TotalTime; with the default 30 s at 60 fps, that is after
    /// about 1800 frames.
    /// </summary>
    protected override bool IsOver()
    {
        if ( mEntity._CurrentTime >= mEntity._TotalTime )
        {
           return( true );
        }

        return( base.IsOver() );
    }

#region Interface
	public override void ReInit()
	{
		base.ReInit();
	}
#endregion

#region ISM
    /// <summary>
    /// Usual carries the Parallel1 tag and InAlert the Parallel2 tag, and both are pushed, so the
    /// angle checks and the distance message each start from their neutral state.
    /// </summary>
    protected override void MakeISM()
    {
        mISM = new ISMStateMachine< ARRunInCircleExercise >( GetEntity() );

        mISM.CreateAndAdd< ARRunInCirclePlayerDangerState >( "Danger", GetEntity() );
        mISM.CreateAndAdd< ARRunInCirclePlayerWinState >( "Win", GetEntity() ); 
        mISM.CreateAndAdd< ARRunInCirclePlayerUsualState >( "Usual", GetEntity() );
        mISM.CreateAndAdd< ARRunInCirclePlayerInAlertState >( "InAlert" , GetEntity() );
        mISM.CreateAndAdd< ARRunInCirclePlayerOutAlertState >( "OutAlert", GetEntity() );

        mISM.Push( "Usual" );
        mISM.Push( "InAlert" );
    }
#endregion
}

/// <summary>
/// Shows the final counts for a fixed five seconds and then reports itself over; its exit pushes
/// Idle onto the parent machine.
/// </summary>
public class ARRunInCircleExerciseResultState : ISMState< ARRunInCircleExercise >
{
    private CrudeElapsedTimer timer;

    public ARRunInCircleExerciseResultState( string name, ARRunInCircleExercise entity, ISMStateMachine< ARRunInCircleExercise > parentISM, int priority )
        : base( name, entity, parentISM, priority, new string[] { "Exclusive" } )
    {
    }

    public override bool Enter()
    {
        timer = new CrudeElapsedTimer( 5.0f );

        GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Show("Result");

        ARRunInCircleResultFrameUI resultView = GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Get<ARRunInCircleResultFrameUI>( "Result" );

        if ( resultView )
        {
            resultView.SetResult(mEntity._CurrentWinTimes,mEntity._CurrentLoseTimes,2300,4);
        }

        return( base.Enter() );
    }
	
    public override void Exit()
    {
        mParentISM.Push("Idle");

        base.Exit();
    }

    public override void Execute()
    {
        timer.Advance( Time.deltaTime );
        
        base.Execute();
    }

    protected override bool IsOver()
    {
        if ( timer.TimeOutCount > 0 )
        {
           return( true );
        }

        return( base.IsOver() );
    }
}
#endregion

#region UI
public class ARRunInCircleInGameFrameUI : UIFrameBase
{
    public ARRunInCircleUINavMap _NavMap;
    public UILabel _Message;
    public UILabel _WinTimes;
    public UILabel _LoseTimes;
    public UILabel _DistanceMsg;

    public UISlider TimeProgress;
   
    public ARRunInCircleInGameFrameUI(){}

    private void Awake()
    {
        _NavMap = GetComponentInChildren<ARRunInCircleUINavMap>();

        // A slider set in the inspector is kept; otherwise the first child slider is used.
        if( TimeProgress == null )
        {
            TimeProgress = GetComponentInChildren< UISlider >();
        }
    }

    void Start ()
    {
    }

    void Update ()
    {
        ARRunInCircleExercise curExe = GameStateController.Instance.GetCurrentExercise< ARRunInCircleExercise >();

        if ( curExe )
        {
            // Fraction of round time left: a 30 s round with 12 s elapsed gives (30 - 12) / 30 =
            // 0.6. The value is clamped at 0 once time passes the total.
            TimeProgress.value = Mathf.Max( 0f, ( curExe._TotalTime - curExe._CurrentTime ) / curExe._TotalTime );
        }
    }

    public void SetMessage( string s )
    {
        if ( _Message != null )
        {
            _Message.text = s;
        }
    }

    public void SetWinTimes( int i )
    {
        if ( _WinTimes != null )
        {
            _WinTimes.text = "WinTimes:" + i;
        }
    }

    /// <summary>
    /// SetWin and SetLose write the Win : n and Lose : n form used during play, and both need their
    /// labels assigned.
    /// </summary>
    public void SetWin( int win )
    {
        _WinTimes.text = "Win : " + win;
    }

    public void SetLose( int lose )
    {
        _LoseTimes.text = "Lose : " + lose;
    }
}

public class ARRunInCircleResultFrameUI : UIFrameBase
{
    public UILabel LoseTime;
    public UILabel WinTime;
    public UILabel Score;

    public ARRunInCircleResultFrameUI(){}

    void Start ()
    {
    }

    void Update ()
    {
    }

    public void SetResult( int win , int lose , int score , int starlevel )
    {
        LoseTime.text = lose.ToString();
        WinTime.text = win.ToString();
        Score.text = score.ToString();
    }
}

public class ARRunInCircleUI : GameUI
{
    public GameObject _MainHud;

    UIFollowTarget MainFollow;
    HUDText MainHudText;

    public ARRunInCircleUI(){}

    void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// The HUD follows the character registered with BaseLogic, projected through the current 3D
    /// camera onto the 2D UI camera, so that registration must already exist.
    /// </summary>
    void Start ()
    {
        if ( _MainHud != null )
        {
            MainFollow = _MainHud.GetComponentInChildren< UIFollowTarget >();
            MainHudText = _MainHud.GetComponentInChildren< HUDText >();

            MainFollow.SetTargetAndCamera( GameStateController.Instance.GetLogicInstance<BaseLogic>()._Character.transform , MonoSingleton<CameraManager>.Instance.mCurrentCamera , MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera );
        }
    }

    void Update ()
    {
    }

    /// <summary>
    /// Text shows only when a follow component was found; it is re-enabled if needed, and each
    /// message lasts two seconds.
    /// </summary>
    public void SpeakShowText(string text)
    {
        if ( MainFollow )
        {
            if ( MainFollow.enabled == false )
            {
                MainFollow.enabled = true;
            }

            MainHudText.Add( text , Color.white , 2.0f );
        }
    }
}
#endregion

#region Player Condition
/// <summary>
/// Starts an _InDangerTime countdown on entry. If the camera leaves the danger range, Usual is
/// pushed. If the timer fires first, IsOver counts a loss.
/// </summary>
public class ARRunInCirclePlayerDangerState : ISMState<ARRunInCircleExercise>{

    private CrudeElapsedTimer timer;

    public ARRunInCirclePlayerDangerState(string name, ARRunInCircleExercise entity, ISMStateMachine<ARRunInCircleExercise> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] {"Parallel1"}){
    }

    public override bool Enter()
    {
        GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Get<ARRunInCircleInGameFrameUI>("InGame")._Message.text = "Enter Danger Range";
        timer = new CrudeElapsedTimer(mEntity._InDangerTime);
        return base.Enter();
    }

    /// <summary>
    /// Every exit pushes Usual, whether it follows a timeout or a move out of range, so the angle
    /// checks resume.
    /// </summary>
    public override void Exit()
    {
        mParentISM.Push("Usual");
        base.Exit();
    }

    public override void Execute()
    {
        if( !mEntity.IsInDanger() )
        {
            mParentISM.Push("Usual");
        }

        timer.Advance(Time.deltaTime);
        base.Execute();
    }

    protected override bool IsOver()
    {
        // With the default 3 s, the camera must stay in the danger range that long, and the loss
        // is counted here when the timer first fires.
        if ( timer.TimeOutCount > 0)
        {
            mEntity.Lose();
            
            return (true);
        }

        return base.IsOver();
    }
}

/// <summary>
/// Same pattern as the danger state, applied to the win range: with the default _InWinTime of 1,
/// one second in range calls Win, which adds the count, the sound and the effect.
/// </summary>
public class ARRunInCirclePlayerWinState : ISMState<ARRunInCircleExercise>{

    private CrudeElapsedTimer timer;

    public ARRunInCirclePlayerWinState(string name, ARRunInCircleExercise entity, ISMStateMachine<ARRunInCircleExercise> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] {"Parallel1"}){
    }

    public override bool Enter()
    {
        GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Get<ARRunInCircleInGameFrameUI>("InGame")._Message.text = "Enter Win Range";
        timer = new CrudeElapsedTimer(mEntity._InWinTime);
        return base.Enter();
    }

    public override void Exit()
    {
        mParentISM.Push("Usual");
        base.Exit();
    }

    public override void Execute()
    {
        if( !mEntity.IsInWin() )
        {
            mParentISM.Push("Usual");
        }

        timer.Advance(Time.deltaTime);
        base.Execute();
    }

    protected override bool IsOver()
    {
        if ( timer.TimeOutCount > 0)
        {
            mEntity.Win();
            
            return (true);
        }

        return base.IsOver();
    }
}

public class ARRunInCirclePlayerUsualState : ISMState<ARRunInCircleExercise>
{
    public ARRunInCirclePlayerUsualState(string name, ARRunInCircleExercise entity, ISMStateMachine<ARRunInCircleExercise> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] {"Parallel1"})
    {
    }

    public override bool Enter()
    {
        GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Get<ARRunInCircleInGameFrameUI>("InGame")._Message.text = "Usual";

        return base.Enter();
    }

    public override void Execute()
    {
        // Win is checked before Danger; each frame, a matching range pushes its timed state.
        if(mEntity.IsInWin() )
        {
            mParentISM.Push("Win");
        }

        if( mEntity.IsInDanger() )
        {
            mParentISM.Push("Danger");
        }

        base.Execute();
    }
}

/// <summary>
/// InAlert and OutAlert push each other only to swap the distance message; neither changes the
/// counters.
/// </summary>
public class ARRunInCirclePlayerInAlertState : ISMState<ARRunInCircleExercise>{

    public ARRunInCirclePlayerInAlertState(string name, ARRunInCircleExercise entity, ISMStateMachine<ARRunInCircleExercise> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] {"Parallel2"}){
    }

    public override bool Enter()
    {
        GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Get<ARRunInCircleInGameFrameUI>("InGame")._DistanceMsg.text = "Too Near to Leave!";

        return base.Enter();
    }

    public override void Execute()
    {
        if( !mEntity.IsInAlertRange() )
        {
            mParentISM.Push("OutAlert");
        }

        base.Execute();
    }
}

public class ARRunInCirclePlayerOutAlertState : ISMState<ARRunInCircleExercise>{

    public ARRunInCirclePlayerOutAlertState(string name, ARRunInCircleExercise entity, ISMStateMachine<ARRunInCircleExercise> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] {"Parallel2"}){
    }

    public override bool Enter()
    {
        GameStateController.Instance.GetCurrentUI<ARRunInCircleUI>().GetFrameCollection().Get<ARRunInCircleInGameFrameUI>("InGame")._DistanceMsg.text = "Far Enough!";

        return base.Enter();
    }

    public override void Execute()
    {
        if( mEntity.IsInAlertRange() )
        {
            mParentISM.Push("InAlert");
        }

        base.Execute();
    }
}
#endregion

#region Character ISM & State

/// <summary>
/// Plays the common animation and runs a nested character machine that starts in TraceLook, with
/// FindingYou as a timed pause.
/// </summary>
public class CharacterRunInCircleCharacterState : ISMISMState< CharacterBehavior >
{
    public CharacterRunInCircleCharacterState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] {"Exclusive"})
    {
    }

    public override bool Enter()
    {
        GetEntity().ControllerBehavior.PlayCommon();

        return( base.Enter() );
    }

    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<CharacterBehavior>( GetEntity() );

        TraceLookCameraState idle = mISM.CreateAndAdd< TraceLookCameraState >("TraceLook", GetEntity() );
        // TraceLook copies the exercise's alert distance when it is built, so later changes to
        // _AlertDistance do not reach it.
        idle.AlertDistance= GameStateController.Instance.GetLogicInstance<GameLogic>().GetCurrentExercise<ARRunInCircleExercise>()._AlertDistance;
        mISM.CreateAndAdd< FindingYouState >("FindingYou", GetEntity() );
        
        mISM.Push("TraceLook");
    }

    /// <summary>
    /// Keeps the look-at IK target on the camera each frame and turns the body toward the camera
    /// until it faces it. Once it faces the camera, an EDIR_LB or EDIR_RB orientation restarts the
    /// turn if the camera is in alert range; otherwise FindingYou is pushed.
    /// </summary>
    public class TraceLookCameraState : ISMState<CharacterBehavior>
    {
        Vector3 _NormalGround;

        RootMotion.FinalIK.LookAtIK _LookatIK;

        bool IsTurning ;
        Vector3 _TurningTargetDir = Vector3.forward;

        public float AlertDistance;

        public TraceLookCameraState( string name, CharacterBehavior entity, ISMStateMachine< CharacterBehavior > parentISM, int priority )
            : base( name, entity, parentISM, priority, new string[] { "Exclusive" } )
        {
        }

        public override bool Enter()
        {
            IsTurning = true;
            _NormalGround = Vector3.up;

            GetEntity().EnableBodyIK( false );
            GetEntity().EnableLookAtIK( true );

            _LookatIK = GetEntity().GetComponentInChildren< RootMotion.FinalIK.LookAtIK >();
            _LookatIK.solver.target.transform.position = MonoSingleton<CameraManager>.Instance.mCurrentCamera.gameObject.transform.position;

            return (base.Enter());
        }

        public override void Execute()
        {
            _LookatIK.solver.target.transform.position = MonoSingleton<CameraManager>.Instance.mCurrentCamera.gameObject.transform.position;

            if ( IsTurning )
            {
                Turning();
            }
            else
            {
                ARRunInCircleExercise  curExe = GameStateController.Instance.GetCurrentExercise<ARRunInCircleExercise>();
                if( curExe )
                {
                    CharacterBehavior.ENUM_DIRECTION dir = mEntity.CalculateOrientation( MonoSingleton<CameraManager>.Instance.mCurrentCamera.transform );

                    // Only the EDIR_LB and EDIR_RB results react; any other orientation leaves the
                    // character as it is.
                    if(  dir == CharacterBehavior.ENUM_DIRECTION.EDIR_LB  || dir == CharacterBehavior.ENUM_DIRECTION.EDIR_RB )
                    {
                        if(curExe.IsInAlertRange() )
                        {
                            IsTurning = true;
                        }
                        else
                        {
                            mParentISM.Push("FindingYou");
                        } 
                    }
                    else
                    {
                    }

                }
            }

            base.Execute();
        }

        public override void Exit()
        {
            GetEntity().EnableBodyIK( false );
            GetEntity().EnableLookAtIK( false );

            base.Exit();
        }

        /// <summary>
        /// Turns toward the camera direction each frame and stops once its dot product with the
        /// character's forward exceeds 0.99, which for unit vectors is within about 8.1 degrees.
        /// </summary>
        public void Turning()
        {
            Vector3 dir = mEntity.GetDir(MonoSingleton<CameraManager>.Instance.mCurrentCamera.transform);
            mEntity.ControllerBehavior.mController.Turn(dir, true);

            if (Vector3.Dot(dir, mEntity.mCharacterObject.transform.forward) > 0.99)
            {
                IsTurning = false;
                mEntity.ControllerBehavior.mController.StopTurn();

            }
        }
    }

    /// <summary>
    /// Plays the common animation for _FindingTime seconds with both IKs off, then reports itself
    /// over; its exit pushes TraceLook so the character faces the camera again.
    /// </summary>
    public class FindingYouState : ISMState<CharacterBehavior>
    {
        private int OrgHash;
        private int CurrentHash;
        private bool HasPlayed;

        private CrudeElapsedTimer timer;

        public FindingYouState( string name, CharacterBehavior entity, ISMStateMachine< CharacterBehavior > parentISM, int priority )
            : base( name, entity, parentISM, priority, new string[] { "Exclusive" } )
        {
        }

        public override bool Enter()
        {

            mEntity.ControllerBehavior.PlayCommon();
            HasPlayed = false;

            AnimatorStateInfo info = mEntity.ControllerBehavior.GetCurrentBodyState();
            
            // OrgHash records the body animation state on entry, and HasPlayed becomes true once
            // the current state differs from it.
            OrgHash = info.fullPathHash;
            CurrentHash = info.fullPathHash;

            ARRunInCircleExercise  curExe = GameStateController.Instance.GetCurrentExercise<ARRunInCircleExercise>();

            // The timer is created only while an ARRunInCircleExercise is current, and Execute and
            // IsOver use it without a check.
            if( curExe)
            {
                timer = new CrudeElapsedTimer(curExe._FindingTime);
            }

            GetEntity().EnableBodyIK( false );
            GetEntity().EnableLookAtIK( false );

            return base.Enter();
        }

        public override void Execute()
        {
            timer.Advance(Time.deltaTime);

            if ( mEntity.ControllerBehavior.GetCurrentBodyState().fullPathHash != OrgHash )
            {
                HasPlayed = true;
            }

            base.Execute();
        }

        public override void Exit()
        {
            base.Exit();
            mParentISM.Push("TraceLook");
        }

        protected override bool IsOver()
        {
            if ( timer.TimeOutCount > 0)
            {

                return (true);
            }

            return false;
        }
    }
}

/// <summary>
/// Character subclass whose machine holds only the RunInCircle state; Speak sends text to the HUD
/// of the ARRunInCircleUI when that UI is current.
/// </summary>
public class RunInCircleCharacterBehavior : CharacterBehavior
{
    protected override void MakeISM() 
    {
        mISM = new ISMStateMachine<CharacterBehavior>( this );

        mISM.CreateAndAdd< CharacterRunInCircleCharacterState >( "RunInCircle" , this );

        mISM.Push( "RunInCircle" );
    }

    public void Speak( string text )
    {
        ARRunInCircleUI ui = GameStateController.Instance.GetCurrentUI< ARRunInCircleUI >();
        if ( ui )
        {
            ui.SpeakShowText( text );
        }
    }
}
#endregion

#region UI NavMap
/// <summary>
/// Draws a top-down map in which _FullDistance world units map to _FullRadius for range radii and
/// to _FullMeDist for the marker position.
/// </summary>
public class ARRunInCircleUINavMap : MonoBehaviour
{
    public Light2D _WinRange;
    public Light2D _DangerRange;
    public Light2D _AlertDist;
    public UISprite _Me;

    private Transform _MeTransform;
    private Transform _EnemyTransform;

    public float _FullRadius = 200f;
    public float _FullMeDist = 120f;
    
    public float _FullDistance = 6000f;

    void Start ()
    {
        
    }

    void Update ()
    {
        if ( _MeTransform && _EnemyTransform )
        {
            // The danger cone follows the character's forward direction and the win cone its
            // reverse, while the marker follows the camera's world position.
            UpdateRange( _EnemyTransform.forward , _EnemyTransform.forward * -1 , _MeTransform.position );
        }
    }

    public void SetTransform( Transform enemy , Transform me )
    {
        _MeTransform = me;
        _EnemyTransform = enemy;
    }

    /// <summary>
    /// Drops the height and scales x and z by _FullMeDist / _FullDistance. With the defaults, 120 /
    /// 6000 = 0.02, so x 3000, z -1500 lands at (60, -30).
    /// </summary>
    Vector2 V3Pos2V2Pos( Vector3 v3 )
    {
        Vector3 mePos = Vector3.ProjectOnPlane( v3 , Vector3.up );

        float per = _FullMeDist / _FullDistance;

        Vector2 mePos2 = new Vector2 (mePos.x * per , mePos.z * per );

        return mePos2;
    }

    /// <summary>
    /// With the defaults (200 / 6000), the 2000 win distance becomes about 66.7, and the 3000
    /// danger and alert distances become 100.
    /// </summary>
    float Distance2Radius( float dist )
    {
        return dist / _FullDistance * _FullRadius;
    }

    /// <summary>
    /// Angle in degrees of the flattened direction, measured from world +x toward +z: forward (0,
    /// 0, 1) gives 90 and backward gives -90. A purely vertical vector flattens to zero and gives
    /// 0.
    /// </summary>
    float Direction2Angle( Vector3 vec  )
    {
        Vector3 v = Vector3.ProjectOnPlane( vec , Vector3.up );

        v.Normalize();
        float ang = Mathf.Atan2( v.z , v.x ) * Mathf.Rad2Deg;

        return ang;
    }

    public void SetWinRange( float dist , float winAng )
    {
        _WinRange.LightRadius = Distance2Radius(dist);
        _WinRange.LightConeAngle = winAng;
    }

    public void SetDangerRange( float dist , float dangerAng )
    {
        _DangerRange.LightRadius = Distance2Radius(dist);
        _DangerRange.LightConeAngle = dangerAng;
    }

    public void SetAlertRadius( float dist )
    {
        _AlertDist.LightRadius = Distance2Radius(dist);
    }

    public void UpdateRange( Vector3 forwardV , Vector3 backwardV , Vector3 mePosV )
    {
        float dangerAng = Direction2Angle( forwardV );

        float winAng = Direction2Angle ( backwardV );

        Vector2 mePos = V3Pos2V2Pos( mePosV );

        // Only the cone start angles change each frame; the radii and cone widths are set once
        // through the Set methods.
        _WinRange.LightConeStart = winAng ;

        _DangerRange.LightConeStart = dangerAng ;

        _Me.gameObject.transform.localPosition = new Vector3( mePos.x , mePos.y , 0 );
    }
}
#endregion
