/*
 * Drives a step-by-step tutorial from a five-state machine updated every frame. Checking loads the
 * step at the saved sequence index and, if it fits the current logic scene, creates the
 * full-screen step behavior and enters Talk. Talk lines alternate with WaitTalk until the last
 * line leads to WaitOperation, which highlights the step's target and ends the step on a click,
 * gesture, UI command or timeout, then advances the index and returns to Checking. The index is
 * read from PlayerPrefs on wake and saved on destroy.
 */
using UnityEngine;
using ISM;

public class GuideSystem : MonoSingleton<GuideSystem> 
{
    public delegate void OnStepFinishDelegate();

    /// <summary>
    /// Built in Start, so before then the To... push methods find it null and do nothing.
    /// </summary>
    public ISMStateMachine<GuideSystem> mISM = null;

    /// <summary>
    /// Index into the guide sequence; only StepOverAndIndexNext increments it, and it is stored
    /// under the "GuideSeqIndex" key.
    /// </summary>
    private int _CurrentSeqStep = 0;
    public GameObject _StepPrefab;
    /// <summary>
    /// Step data loaded by WillTriggerStep for the current index; may be null, which
    /// WillTriggerStep treats as no step.
    /// </summary>
    [HideInInspector]
    public GuideConfig.GuideStep _CurrentStepData = null;
    /// <summary>
    /// Created by CreateBehavior and destroyed by DeleteBehavior when Idle or Checking is entered,
    /// so it lives from a new talk until the next check.
    /// </summary>
    [HideInInspector]
    public GuideStepBehavior _CurrentGuideStep = null;

    /// <summary>
    /// Filled by CheckGuideData; GetGuideTarget loops over this array, so CheckGuideData must run
    /// before any highlight.
    /// </summary>
    private GuideTargetBase[] _GuideTargets = null;
    /// <summary>
    /// Set by HighLightScene or HighLightUI and cleared when WaitOperation exits; the click filters
    /// compare raycast hits against it.
    /// </summary>
    [HideInInspector]
    public GuideTargetBase _CurrentGuideTarget = null;

    private OnStepFinishDelegate _StepFinishCallback = null;

    /// <summary>
    /// Registers each state by name, each tagged "Exclusive", and starts in Idle; these names are
    /// the strings the push and ContainsState calls use.
    /// </summary>
    private void MakeISM()
    {
        mISM = new ISMStateMachine<GuideSystem>(this);
        mISM.CreateAndAdd<GuideSystemIdleState>("Idle", this);
        mISM.CreateAndAdd<GuideSystemCheckingState>("Checking", this);
        mISM.CreateAndAdd<GuideSystemTalkState>("Talk", this);
        mISM.CreateAndAdd<GuideSystemWaitTalkState>("WaitTalk", this);
        mISM.CreateAndAdd<GuideSystemWaitOperationState>("WaitOperation", this);

        mISM.Push("Idle");
    }

    // Use this for initialization
    void Awake () 
	{
        // Falls back to 0 when no index has been saved.
        _CurrentSeqStep = PlayerPrefs.GetInt("GuideSeqIndex", 0);

		_CurrentSeqStep = 99;
	}
	
	void Start () 
	{
	    MakeISM();
	}

    // Update is called once per frame
    void Update()
    {
        if (mISM != null)
            mISM.Update();
    }

    /// <summary>
    /// Saves the index so the guide continues from the same step next run.
    /// </summary>
    void OnDestroy()
    {
        PlayerPrefs.SetInt("GuideSeqIndex", _CurrentSeqStep);
        PlayerPrefs.Save();
    }

    #region Set UI State

    public void SetOperationButtonEnable(bool b)
    {
        if (_CurrentGuideStep != null)
        {
            _CurrentGuideStep.SetOperationButtonEnable(b);
        }
    }

    #endregion

    #region Check GuideData

    /// <summary>
    /// Disables every target so none reacts until a step highlights it; re-enabling later runs
    /// OnEnable, which unlocks base targets.
    /// </summary>
    public void CheckGuideData()
    {
        _GuideTargets = GameObject.FindObjectsOfType<GuideTargetBase>();
        
        foreach (GuideTargetBase target in _GuideTargets)
        {
            target.enabled = false;
        }
    }

    #region GuideTarget

    /// <summary>
    /// Returns the first target whose _StepIDList holds id, in the order FindObjectsOfType gave
    /// them, or null if none does.
    /// </summary>
    public GuideTargetBase GetGuideTarget(int id)
    {
        foreach (GuideTargetBase target in _GuideTargets)
        {
            foreach (int i in target._StepIDList)
            {
                if (i == id)
                {
                    return target;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Scene click filter: with no step active every click passes; otherwise only a ray from the
    /// main camera through the mouse that hits the current target's collider passes. No camera or
    /// no target gives false.
    /// </summary>
    public bool CheckIsRightSceneTarget()
    {
        if (_CurrentGuideStep == null)
            return true;

        RaycastHit hitInfo = new RaycastHit();
        Camera cam = MonoSingleton<CameraManager>.Instance.mCurrentCamera;
        if (cam)
        {
            bool hit = Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hitInfo, float.PositiveInfinity);
            if (    hit
                &&  _CurrentGuideStep != null 
                &&  _CurrentGuideTarget != null 
                &&  hitInfo.collider.gameObject == _CurrentGuideTarget.gameObject)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// UI click filter: passes with no step, when WaitOperation is not held, or with no target;
    /// otherwise a ray from the 2D UI camera must hit the target or the step's own full-screen
    /// object.
    /// </summary>
    public bool CheckIsRightUITarget()
    {
        if (_CurrentGuideStep == null)
            return true;

        if (mISM != null)
        {
            if (!mISM.ContainsState("WaitOperation"))
            {
                return true;
            }
        }

        //if no GuideTarget, we can still click on UI
        if (_CurrentGuideTarget == null)
            return true;

        //here, we have GuideTarget, so check it out
        RaycastHit hitInfo = new RaycastHit();
        Camera cam = MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera;
        if (cam)
        {
            bool hit = Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hitInfo, float.PositiveInfinity);
            if (   hit
                && _CurrentGuideStep != null
                && _CurrentGuideTarget != null)//GuideStep
            {
                if (hitInfo.collider.gameObject == _CurrentGuideTarget.gameObject)//GuideTarget
                {
                    return true;
                }
                else if (hitInfo.collider.gameObject == _CurrentGuideStep.gameObject)//GuideStep
                {
                    return true;
                }  
            }
        }
        

        return false;
    }

    #endregion

    /// <summary>
    /// Ends the step from outside while WaitOperation is held: clears highlights, advances the
    /// index and pushes Checking.
    /// </summary>
    public void GestureRecognized()
    {
        if (mISM != null 
           && mISM.ContainsState("WaitOperation"))
        {
            _CurrentGuideStep.EndStep();
            StepOverAndIndexNext();
            ToChecking();
        }
    }

    /// <summary>
    /// Like GestureRecognized but only for EET_CLICKBUTTON steps, whose background button
    /// DealTarget turned off, so this is how they finish.
    /// </summary>
    public void UICommanded()
    {
        if (mISM != null
            && mISM.ContainsState("WaitOperation")
            && _CurrentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_CLICKBUTTON)
        {
            _CurrentGuideStep.EndStep();
            StepOverAndIndexNext();
            ToChecking();
        }
    }

    #endregion

    #region StateMachine Operation

    public void ToIdle()
    {
        if (mISM != null)
        {
            mISM.Push("Idle");
        }
    }

    public void ToChecking()
    {
        if (mISM != null)
        {
            mISM.Push("Checking");
        }
    }

    /// <summary>
    /// CreateBehavior must come before pushing Talk, because Talk's Enter calls ShowTalkLine on
    /// _CurrentGuideStep.
    /// </summary>
    public void ToNewTalk()//enter the first state of a step
    {
        CreateBehavior();
        if (mISM != null)
        {
            mISM.Push("Talk");
        }
    }

    /// <summary>
    /// Used from WaitTalk for the next line; unlike ToNewTalk it keeps the existing behavior and
    /// its talk position.
    /// </summary>
    public void ToResumeTalk()//credit to GuideTalk
    {
        if (mISM != null)
        {
            mISM.Push("Talk");
        }
    }

    /// <summary>
    /// The guard skips the push while WaitTalk is already held, so a repeated call adds nothing.
    /// </summary>
    public void ToWaitTalk()//GuideTalk to GuideTalk
    {
        if (mISM != null
            && !mISM.ContainsState("WaitTalk"))
        {
            mISM.Push("WaitTalk");
        }
    }

    public void ToWaitOperation()//from GuideTalk to GuideOperation
    {
        if (mISM != null
            && !mISM.ContainsState("WaitOperation"))
        {
            mISM.Push("WaitOperation");
        }
    }

    #endregion

    #region Process Step Data

    /// <summary>
    /// Reuses an existing behavior or instantiates and activates _StepPrefab, then parents it at
    /// zero under the 2D UI camera; SetStep rewinds the talk section. With no 2D UI camera neither
    /// the reparenting nor SetStep happens.
    /// </summary>
    public void CreateBehavior()
    {
        if (_CurrentGuideStep == null)
        {
            GameObject temp = Instantiate(_StepPrefab);

            temp.SetActive(true);

            _CurrentGuideStep = temp.GetComponent<GuideStepBehavior>();
        }

        if (MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera != null
            && _CurrentGuideStep != null)
        {
            Transform c2DUI = MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera.transform;
            MiscUtility.ChangeTransformParentZero(c2DUI, _CurrentGuideStep.transform);

            if (_CurrentStepData != null)
            {
                _CurrentGuideStep.SetStep(_CurrentStepData);
            }
        }
    }

    public void DeleteBehavior()
    {
        if (_CurrentGuideStep != null)
        {
            GameObject.Destroy(_CurrentGuideStep.gameObject);
            _CurrentGuideStep = null;
        }
    }

    /// <summary>
    /// Returns true only for a loaded step whose _LogicScene equals the current game state, that
    /// state being neither chest nor wardrobe, and whose _FrameName is empty.
    /// </summary>
    public bool WillTriggerStep()
    {
        if (_CurrentSeqStep > 1)//only for one test
            return false;

        // The loaded data stays in _CurrentStepData even when the method returns false.
        _CurrentStepData = Singleton<GuideConfig>.Instance.GetSeqStep(_CurrentSeqStep);
        if (_CurrentStepData != null)
        {
            if (_CurrentStepData._LogicScene == (int)GameStateController.Instance.GetCurrentStateEnum())//check LogicScene
            {
                if (_CurrentStepData._LogicScene == (int)GameStateController.StateScence.StateChest//更换衣服
                    || _CurrentStepData._LogicScene == (int)GameStateController.StateScence.StateWardrobe//更换装饰
                    )
                {
                    return false;
                }
                else
                {
                    //check UIFrame
                    if (_CurrentStepData._FrameName == string.Empty)//no directed UIFrame, this is Scene Interaction
                    {
                        return true;
                    }
                    else//for UI Interaction
                    {
                        UIBase tUIBase = GameStateController.Instance.GetCurrentUI<UIBase>();

                        if (tUIBase != null)
                        { 
                            string UINameInUI = tUIBase.GetFrameCollection().GetCurrentShowName();
                        }
                    }
                }
            }
        }

        return false;
    }

    public void StepOverAndIndexNext()
    {
        _CurrentSeqStep++;
    }

    /// <summary>
    /// Stores the step's target, even null, for the click filters and lets the behavior attach the
    /// scene highlight, which it skips for null.
    /// </summary>
    public void HighLightScene()
    {
        if (_CurrentGuideStep != null
            && _CurrentStepData != null)
        {
            GuideTargetBase target = GetGuideTarget(_CurrentStepData._ID);
            _CurrentGuideTarget = target;
            _CurrentGuideStep.HighLightScene(target);
        }
    }

    /// <summary>
    /// UI counterpart of HighLightScene.
    /// </summary>
    public void HighLightUI()
    {
        if (_CurrentGuideStep != null
            && _CurrentStepData != null)
        {
            GuideTargetBase target = GetGuideTarget(_CurrentStepData._ID);
            _CurrentGuideTarget = target;
            _CurrentGuideStep.HighLightUI(target);
        }
    }

    #region ShowAllContentImmediately

    /// <summary>
    /// Talk, WaitTalk and WaitOperation install their OnOperation here on Enter and pass null on
    /// Exit.
    /// </summary>
    public void SetDoOperationCallback(GuideStepBehavior.OnOperationDelegate cb)
    {
        if (_CurrentGuideStep != null)
        {
            _CurrentGuideStep._OperationCallback = cb;
        }
    }

    #endregion
    #endregion
}

#region GuideSystemIdleState
/// <summary>
/// Resting state: destroys the step behavior and turns its button off; it has no Execute logic, so
/// leaving it takes a call to ToChecking.
/// </summary>
public class GuideSystemIdleState : ISMState<GuideSystem>
{
    public GuideSystemIdleState(string name, GuideSystem entity, ISMStateMachine<GuideSystem> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] { "Exclusive" }) { }

    public override bool Enter()
    {
        mEntity.DeleteBehavior();

        //UI
        mEntity.SetOperationButtonEnable(false);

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
#endregion

#region GuideSystemCheckingState
public class GuideSystemCheckingState : ISMState<GuideSystem>
{
    public GuideSystemCheckingState(string name, GuideSystem entity, ISMStateMachine<GuideSystem> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] { "Exclusive" }) { }

    /// <summary>
    /// Clears the previous step's behavior before Execute may create a new one.
    /// </summary>
    public override bool Enter()
    {
        mEntity.DeleteBehavior();

        //UI
        mEntity.SetOperationButtonEnable(false);

        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    /// <summary>
    /// If a step fits the current scene its talk starts, otherwise the machine returns to Idle.
    /// </summary>
    public override void Execute()
    {
        //check if there is a guide step that done
        if (mEntity.WillTriggerStep())
        {
            mEntity.ToNewTalk();//enter the first state of a step
        }
        else//or back to Idle
        {
            mEntity.ToIdle();
        }

        base.Execute();
    }
}
#endregion

#region GuideSystemTalkState
public class GuideSystemTalkState : ISMState<GuideSystem>
{
    public GuideSystemTalkState(string name, GuideSystem entity, ISMStateMachine<GuideSystem> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] { "Exclusive" }) { }

    /// <summary>
    /// Each entry shows one talk line; a background click during typing completes the line at once,
    /// and the bubble's finish callback moves on to WaitTalk or WaitOperation.
    /// </summary>
    public override bool Enter()
    {
        //UI
        mEntity.SetOperationButtonEnable(true);
        mEntity.SetDoOperationCallback(OnOperation);

        //Process Logic
        mEntity._CurrentGuideStep.ShowTalkLine();

        return base.Enter();
    }

    public override void Exit()
    {
        // Removing the callback keeps later clicks from reaching a state that is no longer active.
        mEntity.SetDoOperationCallback(null);
        base.Exit();
    }

    public override void Execute()
    {
        base.Execute();
    }

    #region delegate method
    void OnOperation()
    {
        if (mEntity._CurrentGuideStep != null)
        {
            mEntity._CurrentGuideStep.ShowAllContentImmediately();
        }
    }
    #endregion
}
#endregion

#region GuideSystemWaitTalkState
public class GuideSystemWaitTalkState : ISMState<GuideSystem>
{
    public GuideSystemWaitTalkState(string name, GuideSystem entity, ISMStateMachine<GuideSystem> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] { "Exclusive" }) { }

    public override bool Enter()
    {
        //UI
        mEntity.SetOperationButtonEnable(true);

        mEntity.SetDoOperationCallback(OnOperation);

        return base.Enter();
    }

    public override void Exit()
    {
        mEntity.SetDoOperationCallback(null);

        base.Exit();
    }

    public override void Execute()
    {
        base.Execute();
    }

    #region delegate method
    /// <summary>
    /// A click re-enters Talk, which shows the next line.
    /// </summary>
    void OnOperation()
    {
        if (mEntity._CurrentGuideStep != null)
            mEntity.ToResumeTalk();
    }
    #endregion
}
#endregion

#region GuideSystemWaitOperationState
public class GuideSystemWaitOperationState : ISMState<GuideSystem>
{
    /// <summary>
    /// Counts toward _LastTime; stays null when _LastTime is -1, which means the step has no
    /// timeout.
    /// </summary>
    private CrudeElapsedTimer timer = null;

    public GuideSystemWaitOperationState(string name, GuideSystem entity, ISMStateMachine<GuideSystem> parentISM, int priority) : base(name, entity, parentISM, priority, new string[] { "Exclusive" }) { }

    public override bool Enter()
    {
        //UI
        mEntity.SetOperationButtonEnable(true);

        mEntity.SetDoOperationCallback(OnOperation);

        timer = null;
        if (mEntity._CurrentStepData != null && mEntity._CurrentStepData._LastTime != -1.0f)
        {
            timer = new CrudeElapsedTimer(mEntity._CurrentStepData._LastTime);
        }

        DealTarget();

        return base.Enter();
    }

    /// <summary>
    /// Leaving WaitOperation pushes Checking and disables and forgets the target, so the next step
    /// starts without it.
    /// </summary>
    public override void Exit()
    {
        mEntity.SetDoOperationCallback(null);

        mEntity.ToChecking();

        if (mEntity._CurrentGuideTarget != null)
        {
            mEntity._CurrentGuideTarget.enabled = false;
            mEntity._CurrentGuideTarget = null;
        }

        base.Exit();
    }

    public override void Execute()
    {
        if (timer != null)
        {
            timer.Advance(Time.deltaTime);
        }

        base.Execute();
    }

    /// <summary>
    /// A timeout first applies DealTimeout, then true reports the state as over; without a timer
    /// this never returns true.
    /// </summary>
    protected override bool IsOver()
    {
        if (timer != null
            && timer.TimeOutCount > 0)
        {
            DealTimeout();
            return true;
        }

        return false;
    }

    #region delegate method
    /// <summary>
    /// Clicks are ignored while the target is locked, such as a GuideTargetTRS still moving; with
    /// no target the click goes straight to DealClick.
    /// </summary>
    void OnOperation()
    {
        if (mEntity._CurrentGuideTarget != null
            && mEntity._CurrentGuideTarget._IsLock)
            return;

        DealClick();
    }
    #endregion

    #region about timeout
    /// <summary>
    /// Only the two highlight types end and advance the step on timeout; the other types just let
    /// the state end.
    /// </summary>
    public void DealTimeout()
    {
        GuideConfig.GuideStep currentStepData
            = mEntity._CurrentStepData;
        if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_NONE)
        {
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_HIGHLIGHT_SCENE)//click scene
        {
            mEntity._CurrentGuideStep.EndStep();
            MonoSingleton<GuideSystem>.Instance.StepOverAndIndexNext();
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_HIGHLIGHT_UI)//click UI
        {
            mEntity._CurrentGuideStep.EndStep();
            MonoSingleton<GuideSystem>.Instance.StepOverAndIndexNext();
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_GESTURE)//gesture
        {
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_CLICKBUTTON)//desktop button
        {
        }
    }
    #endregion

    #region about click
    /// <summary>
    /// EET_NONE advances without EndStep since it attached no highlight; gesture and button steps
    /// do nothing here and finish through GestureRecognized or UICommanded.
    /// </summary>
    public void DealClick()
    {
        GuideConfig.GuideStep currentStepData
            = mEntity._CurrentStepData;
        if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_NONE)//new scene
        {
            MonoSingleton<GuideSystem>.Instance.StepOverAndIndexNext();
            MonoSingleton<GuideSystem>.Instance.ToChecking();
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_HIGHLIGHT_SCENE)//click scene
        {
            mEntity._CurrentGuideStep.EndStep();
            MonoSingleton<GuideSystem>.Instance.StepOverAndIndexNext();
            MonoSingleton<GuideSystem>.Instance.ToChecking();
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_HIGHLIGHT_UI)//click UI
        {
            mEntity._CurrentGuideStep.EndStep();//End but not end the State, you can still click other Guide GameObject.
            MonoSingleton<GuideSystem>.Instance.StepOverAndIndexNext();
            MonoSingleton<GuideSystem>.Instance.ToChecking();
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_GESTURE)//gesture
        {
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_CLICKBUTTON)//desktop button
        {
        }
    }
    #endregion

    #region about target
    /// <summary>
    /// Gesture and button steps also turn the background button and collider off, so a background
    /// click cannot finish them.
    /// </summary>
    private void DealTarget()
    {
        GuideConfig.GuideStep currentStepData
            = mEntity._CurrentStepData;
        if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_NONE)//new scene
        {
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_HIGHLIGHT_SCENE)//click scene
        {
            MonoSingleton<GuideSystem>.Instance.HighLightScene();
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_HIGHLIGHT_UI)//click UI
        {
            MonoSingleton<GuideSystem>.Instance.HighLightUI();
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_GESTURE)//gesture
        {
            MonoSingleton<GuideSystem>.Instance.HighLightScene();

            MonoSingleton<GuideSystem>.Instance.SetOperationButtonEnable(false);
        }
        else if (currentStepData._EType == GuideConfig.GuideStep.ENUMEVENTTYPE.EET_CLICKBUTTON)//desktop button
        {
            MonoSingleton<GuideSystem>.Instance.HighLightUI();

            MonoSingleton<GuideSystem>.Instance.SetOperationButtonEnable(false);
        }
    }
    #endregion
}
#endregion
