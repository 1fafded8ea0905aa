/*
 * Camera modes that run as states of a CameraManager state machine, each created with the
 * "Exclusive" tag. Every frame, Execute or LateExecute moves mEntity.mCurrentCamera in one of
 * these ways: free 2D panning with drag deltas and boundary clamping, following the main
 * character, scrubbing a CameraPathAnimator by hand, easing to a target pose until IsOver reports
 * arrival, or handing control to a CameraSmoothFollow component. Most states use mCurrentCamera in
 * Execute without a null check, so the manager must have a camera before they run.
 */
using UnityEngine;

public class CameraManagerFreeState : ISMState<CameraManager>
{
    public CameraManagerFreeState(string name, CameraManager entity, ISMStateMachine<CameraManager> parentISM, int priority)
        : base(name, entity, parentISM, priority, new[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        return base.Enter();
    }

    public override void Execute()
    {
        base.Execute();
    }

    public override void LateExecute()
    {
        base.Execute();
    }

    public override void Exit()
    {
        base.Exit();
    }
}
public class CameraManagerFree2DState : ISMState<CameraManager>
{
    /// <summary>
    /// Pan distance still to apply. AddDelta adds to it and LateExecute uses up a fraction of it
    /// each frame, so a drag keeps gliding and slows down.
    /// </summary>
    private Vector3 deltaMove = Vector3.zero;
    private Vector3 thistimeMove = Vector3.zero;
    public float CameraSmooth = 3.0f;
    public float CameraMoveRate = 0.01f;
    private Vector3 Target;
    /// <summary>
    /// Execute moves toward Target only while this is true. SetTarget sets it, and StopTraceTarget
    /// and Exit clear it.
    /// </summary>
    private bool TraceTarget = false;
    /// <summary>
    /// Limits used by FixBoundry; when null the camera is not clamped. It is separate from
    /// mEntity.mCurrentBoundry, which Enter only uses as the camera's parent.
    /// </summary>
    public CameraBoundry mBoundry = null;

    private float smooth = 1.0f;
    public CameraManagerFree2DState(string name, CameraManager entity, ISMStateMachine<CameraManager> parentISM, int priority)
        : base(name, entity, parentISM, priority, new[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        if (mEntity.mCurrentCamera != null && mEntity.mCurrentBoundry != null)
        {
            // Parenting makes the localPosition read in FixBoundry relative to the boundary
            // object.
            mEntity.mCurrentCamera.gameObject.transform.parent = mEntity.mCurrentBoundry.gameObject.transform;
        }

        CharacterBehavior c = GameStateController.Instance.GetLogicInstance<BaseLogic>().GetMainCharacter();
        if(c)
        {
            Vector3 cp = c.transform.position;
            // The target sits 4 units behind and 1.5 above the character, e.g. a character at
            // (2,0,10) gives (2,1.5,6).
            cp.z -= 4.0f;
            cp.y += 1.5f;
            SetTarget(cp);
        }
        return base.Enter();
    }

    public override void Execute()
    {
        if (TraceTarget)
        {
            // Each frame covers deltaTime*smooth of the remaining gap; at 60 fps with smooth 1
            // that is about 1/60 of it, so the camera slows as it nears Target without exactly
            // reaching it.
            mEntity.mCurrentCamera.gameObject.transform.position = Vector3.Lerp(mEntity.mCurrentCamera.gameObject.transform.position, Target, Time.deltaTime * smooth);
        }
        base.Execute();
    }

    public override void LateExecute()
    {
        if (deltaMove.magnitude > 0.001f)
        {
            // Worked case: deltaMove (100,0,0), deltaTime 0.02, CameraSmooth 3 gives a step of 6,
            // leaving 94. The camera is then translated 6*0.01 = 0.06 units along its own axes.
            thistimeMove = Vector3.Lerp(Vector3.zero, deltaMove, Time.deltaTime * CameraSmooth);
            deltaMove -= thistimeMove;
            mEntity.mCurrentCamera.gameObject.transform.Translate(thistimeMove * CameraMoveRate);
        }
        // Clamping runs after the pan so a drag can never leave the camera outside the boundary.
        FixBoundry();
        base.Execute();
    }

    public override void Exit()
    {
        if (mEntity.mCurrentCamera != null)
        {
            // Undoes the parenting done in Enter.
            mEntity.mCurrentCamera.gameObject.transform.parent = null;
        }
        TraceTarget = false;
        base.Exit();
    }

    public void AddDelta(Vector2 delta)
    {
        // The signs are inverted, so the camera moves opposite to the drag.
        deltaMove.x -= delta.x;
        deltaMove.y -= delta.y;
    }

    public void Zoom(float factor)
    {
        // Translate moves along the camera's own forward axis, so a positive factor moves it
        // forward.
        mEntity.mCurrentCamera.gameObject.transform.Translate(Vector3.forward*factor);
    }

    public void SetTarget(Vector3 target)
    {
        TraceTarget = true;
        Target = target;
    }

    public void StopTraceTarget()
    {
        TraceTarget = false;
    }

    public void FixBoundry()
    {
        if (GetEntity().mCurrentCamera!=null&&mBoundry!=null)
        {
            Vector3 pos = GetEntity().mCurrentCamera.gameObject.transform.localPosition;
            // Each axis is clamped with Max and then Min; if a lower limit exceeds its upper
            // limit, the upper one wins.
            pos.x = Mathf.Max(mBoundry.fLeft, pos.x);
            pos.x = Mathf.Min(mBoundry.fRight, pos.x);
            pos.y = Mathf.Max(mBoundry.fBottom, pos.y);
            pos.y = Mathf.Min(mBoundry.fTop, pos.y);
            pos.z = Mathf.Max(mBoundry.fBack, pos.z);
            pos.z = Mathf.Min(mBoundry.fFront, pos.z);

            GetEntity().mCurrentCamera.gameObject.transform.localPosition = pos;
        }
    }
}
public class CameraManagerLockState : ISMState<CameraManager>
{
    private Vector3 Target;

    private float smooth = 1.0f;
    public CameraManagerLockState(string name, CameraManager entity, ISMStateMachine<CameraManager> parentISM, int priority)
        : base(name, entity, parentISM, priority, new[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        return base.Enter();
    }

    public override void Execute()
    {
        TraceCharacter();
        // Target is recomputed from the character every frame before the lerp, so the camera keeps
        // chasing a moving character.
        mEntity.mCurrentCamera.gameObject.transform.position = Vector3.Lerp(mEntity.mCurrentCamera.gameObject.transform.position, Target, Time.deltaTime * smooth);
        base.Execute();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public void TraceCharacter()
    {
        // Uses the same 1.5 lift as the 2D state but only 3 units back, and reads mCharacterObject
        // rather than the behaviour's own transform.
        Vector3 pos = GameStateController.Instance.GetLogicInstance<BaseLogic>().GetMainCharacter().mCharacterObject.transform.position;
        pos.z -= 3.0f;
        pos.y += 1.5f;
        Target = pos;
    }
}
public class CameraManagerPathMannualState : ISMState<CameraManager>
{
	/// <summary>
	/// Set by SetAnimator or, if still null, found once in the scene by Enter.
	/// </summary>
	private CameraPathAnimator _Animatior;
	private float _CurrentDelta;
	public CameraManagerPathMannualState(string name,CameraManager entity,ISMStateMachine<CameraManager> parentISM,int priority)
		:base(name,entity,parentISM,priority,new string[]{"Exclusive"})
	{

	}
	
	public override bool Enter()
	{
		if (_Animatior==null)
		{
            _Animatior = GameObject.FindObjectOfType<CameraPathAnimator>();
		}
        if (_Animatior!=null)
        {
            _Animatior.Stop();
            _Animatior.Seek(0);
        }
		return base.Enter();
	}
	
	public override void Execute()
	{
		// Applies deltaTime*3 of the pending delta, e.g. 0.5 pending with deltaTime 0.02 adds 0.03
		// and leaves 0.47.
		float deltaAdd = Mathf.Lerp(0 , _CurrentDelta , Time.deltaTime * 3);
		_CurrentDelta -= deltaAdd;
		float npercentage = _Animatior.percentage + deltaAdd;
		// The path position stays within 0..1; a delta past either end is still consumed without
		// moving further.
		_Animatior.Seek(Mathf.Clamp01(npercentage));
		base.Execute();
	}
	
	public override void LateExecute()
	{
		base.Execute();
	}
	
	public override void Exit()
	{
		base.Exit();
	}

	public void SeekDelta(float factor)
	{
		// Calls add up, so quick repeated inputs merge into one eased seek.
		_CurrentDelta += factor;
	}

	public void SetAnimator(CameraPathAnimator ani)
	{
		_Animatior = ani;
	}
}
public class CameraManagerToPathTargetState : ISMState<CameraManager>
{
	float _Speed = 10;
	Vector3 targetPos = Vector3.zero;
	Quaternion targetRot = Quaternion.identity;
	public CameraManagerToPathTargetState(string name,CameraManager entity,ISMStateMachine<CameraManager> parentISM,int priority)
		:base(name,entity,parentISM,priority,new string[]{"Exclusive"})
	{

	}
	
	public override bool Enter()
	{
		return base.Enter();
	}
	
	public override void Execute()
	{
		// Position and rotation share one speed, so both close their gaps at the same rate.
		mEntity.mCurrentCamera.transform.position = Vector3.Lerp(mEntity.mCurrentCamera.transform.position , targetPos , Time.deltaTime * _Speed);
		mEntity.mCurrentCamera.transform.rotation = Quaternion.Lerp(mEntity.mCurrentCamera.transform.rotation , targetRot , Time.deltaTime * _Speed);
		base.Execute();
	}

	protected override bool IsOver()
	{
		// Arrival means within 0.1 units and a quaternion dot above 0.95 (about 36 degrees apart).
		// The absolute value is used because q and -q are the same rotation.
		if (Vector3.Distance(mEntity.mCurrentCamera.transform.position , targetPos) < 0.1f && Mathf.Abs(Quaternion.Dot(mEntity.mCurrentCamera.transform.rotation , targetRot)) > 0.95f)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Until this is called the target is the origin, identity rotation, speed 10.
	/// </summary>
	public void SetTarget(Vector3 pos , Quaternion rot ,float speed)
	{
		targetPos = pos;
		targetRot = rot;
		_Speed = speed;
	}
}
public class CameraManagerSmoothFollowState : ISMState<CameraManager>
{
	CameraSmoothFollow _FollowController;
	Transform _Target;
	public CameraManagerSmoothFollowState(string name,CameraManager entity,ISMStateMachine<CameraManager> parentISM,int priority)
		:base(name,entity,parentISM,priority,new string[]{"Exclusive"})
	{

	}
	
	public override bool Enter()
	{
		// Reuses an existing follow component so repeated entries do not stack copies.
		_FollowController = mEntity.mCurrentCamera.GetComponent<CameraSmoothFollow>();
		if (_FollowController==null)
		{
			_FollowController = mEntity.mCurrentCamera.gameObject.AddComponent<CameraSmoothFollow>();
		}

		_FollowController.enabled = true;
		// The target is copied only here, so SetTarget must come before Enter; a later call takes
		// effect on the next entry.
		_FollowController._Target = _Target;
		return base.Enter();
	}

	public override void Exit()
	{
		if (_FollowController)
		{
			// Disabled rather than removed, so the next Enter finds and re-enables the same
			// component.
			_FollowController.enabled = false;
		}
		base.Exit();
	}

	public void SetTarget(Transform t)
	{
		_Target = t;
	}
}
