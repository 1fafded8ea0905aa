/*
 * Implements the Flappy role's four states for an ISMStateMachine: swimming underwater, above the
 * surface, stuck after a hit, and dead. The swimming and above-water states switch between each
 * other by comparing the rigidbody's Y with the current FlappyExercise's _TopY. They share the
 * entity's _CurrentBreathTime, _CurrentBlood and _Rigid: swimming and stuck drain breath each
 * frame, and leaving the water refills it. Stuck and death end once their CrudeElapsedTimer
 * reports a timeout in IsOver. On Exit, stuck pushes "Common" and death pushes "Idle" and stops
 * the exercise.
 */
using UnityEngine;

public class FlappyMainRoleCommonState : ISMState<FlappyMainRole>
{
    public FlappyMainRoleCommonState(string name, FlappyMainRole entity, ISMStateMachine<FlappyMainRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[1] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        // Only vertical motion is left to physics here. Rotation is frozen so that Execute alone
        // sets the tilt.
        this.mEntity._Rigid.useGravity = true;
        this.mEntity._Rigid.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
        this.mEntity._Animator.Play("Base Layer.Flappy.Forward");
        this.mEntity.ShowBlood(false);

		// Taps only push the role while this state is active, because Exit removes the same
		// handler.
		GameStateController.Instance.GetLogicInstance<GameLogic>().RegisterOnTapEvent(OnTap);
		
		return base.Enter();
	}

	public override void Exit()
	{
		if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
		{
			// The handler is removed so that taps in other states apply no force.
			GameStateController.Instance.GetLogicInstance<GameLogic>().UnregisterOnTapEvent(OnTap);
		}
		
		base.Exit();
	}
	
	public override void Execute()
	{
        // Breath only drains here and in the stuck state; above water it is refilled instead.
        this.mEntity._CurrentBreathTime -= Time.deltaTime;
        if (this.mEntity._CurrentBlood <= 0 || this.mEntity._CurrentBreathTime <= 0)
        {
            this.mEntity.ToDeath();
        }

        FlappyExercise exercise = GameStateController.Instance.GetCurrentExercise<FlappyExercise>();
        // This uses <= while the above-water state uses >, so every Y belongs to exactly one of
        // the two states.
        if (exercise._TopY <= this.mEntity._Rigid.transform.position.y)
        {
            this.mEntity.ToAboutWater();
        }

        // This is a low-breath or low-blood warning. For example, if _Blood is 100 the warning
        // shows below 10 blood, and it also shows with under 5 breath left.
        if (this.mEntity._CurrentBreathTime < 5.0f || this.mEntity._CurrentBlood < exercise._Difficulty._Blood * 0.1f)
        {
            this.mEntity.ShowBlood(true);
        }
        else
        {
            this.mEntity.ShowBlood(false);
        }


        if (this.mEntity._Rigid != null)
        {
            // Pitch is -vy·5, clamped to [-90, 90]. For example, falling at vy = -4 gives 20;
            // rising at vy = 30 gives -150, which clamps to -90.
            float clampangle = (float)System.Math.Max(-this.mEntity._Rigid.velocity.y * 5.0f, -90);
            clampangle = (float)System.Math.Min(clampangle, 90.0f);
            Quaternion qua = Quaternion.Euler(new Vector3(clampangle, 90, 0));
            // Lerping by deltaTime·2 eases toward the target pitch instead of snapping to it.
            this.mEntity._Rigid.transform.rotation = Quaternion.Lerp(this.mEntity._Rigid.transform.rotation, qua, Time.deltaTime * 2);
    		
        }
        base.Execute();

	}
	
	//OnTap
	public void OnTap(TapGesture tap)
	{
        if (this.mEntity._Rigid != null)
        {
            float forceCoefficiency = Mathf.Pow(2, -this.mEntity._Rigid.velocity.y / 5);
            // While falling, a tap gets full force (coefficient 1). While rising, the force
            // shrinks as 2^(-vy/5): vy = 5 gives 0.5 and vy = 10 gives 0.25, so repeated taps lift
            // the role less and less.
            if (this.mEntity._Rigid.velocity.y < 0)
            {
                forceCoefficiency = 1;
            }
            else
            {
                forceCoefficiency = Mathf.Pow(2, -this.mEntity._Rigid.velocity.y / 5);
            }
            this.mEntity._Rigid.AddForce(Vector3.up * this.mEntity._UpForce * forceCoefficiency);
        }
        MonoSingleton<SoundManager>.Instance.StartPlaySound("exercise_prefab/flappy", "swim");
	}
}

public class FlappyMainRoleAboveWaterState : ISMState<FlappyMainRole>
{
	public FlappyMainRoleAboveWaterState(string name, FlappyMainRole entity, ISMStateMachine<FlappyMainRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[1] { "Exclusive" })
	{

	}

	public override bool Enter()
	{
        // Entering plays the surfacing animation, effect and sound once.
        this.mEntity._Animator.Play("Base Layer.Flappy.Flying");
        Singleton<ParticleEffectMgr>.Instance.StartPlayEffect("exercise_prefab/flappy", "waterup", Vector3.zero, null, 1.0f, false, "Default");
        MonoSingleton<SoundManager>.Instance.StartPlaySound("exercise_prefab/flappy", "jumpout");
        this.mEntity.ShowBlood(false);

        FlappyExercise exercise = GameStateController.Instance.GetCurrentExercise<FlappyExercise>();
        if (exercise != null && exercise._Difficulty != null)
        {
            // Breath is refilled to the difficulty's full value each time the role surfaces.
            this.mEntity._CurrentBreathTime = exercise._Difficulty._BreathTime;
        }

        return base.Enter();
	}
	
	public override void Exit()
	{
        // These play on every exit, so they mark each return below the surface.
        Singleton<ParticleEffectMgr>.Instance.StartPlayEffect("exercise_prefab/flappy", "waterdown", Vector3.zero, null, 1.0f, false, "Default");
        MonoSingleton<SoundManager>.Instance.StartPlaySound("exercise_prefab/flappy", "dropin");
        base.Exit();
	}

	public override void Execute()
	{
        FlappyExercise exercise = GameStateController.Instance.GetCurrentExercise<FlappyExercise>();
        // This is the reverse of the swimming state's surface check.
        if (exercise._TopY > this.mEntity._Rigid.transform.position.y)
        {
            this.mEntity.ToCommon();
        }

        if (this.mEntity._Rigid != null)
        {
            float clampangle = (float)System.Math.Max(-this.mEntity._Rigid.velocity.y * 5.0f, -90);
            clampangle = (float)System.Math.Min(clampangle, 90.0f);
            // The same clamped pitch is used, offset by 90. At vy = 0 the target pitch is 90.
            Quaternion qua = Quaternion.Euler(new Vector3(clampangle + 90, 90, 0));
            this.mEntity._Rigid.transform.rotation = Quaternion.Lerp(this.mEntity._Rigid.transform.rotation, qua, Time.deltaTime * 2);

        }
        base.Execute();	

	}
}

public class FlappyMainRoleStuckState : ISMState<FlappyMainRole>
{
	private CrudeElapsedTimer timer;
	
    public FlappyMainRoleStuckState(string name, FlappyMainRole entity, ISMStateMachine<FlappyMainRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[1] { "Exclusive" })
	{

	}
	
	public override bool Enter()
	{
		this.mEntity._Animator.Play("Base Layer.Flappy.Hit");

        MonoSingleton<SoundManager>.Instance.StartPlaySound("exercise_prefab/flappy", "stuck");
        // A fresh timer on each entry restarts the stuck duration for every hit.
        timer = new CrudeElapsedTimer(1);
        this.mEntity.ShowBlood(true);
        return base.Enter();
	}
	
	public override void Execute()
	{
        // Breath keeps draining while stuck, but the death check only runs in the swimming state.
        this.mEntity._CurrentBreathTime -= Time.deltaTime;
		timer.Advance(Time.deltaTime);
		base.Execute();
	}
	
	public override void Exit()
	{
		// Leaving the stuck state always queues a return to swimming.
		mParentISM.Push("Common");
		
		base.Exit();
	}
	
	protected override bool IsOver()
	{
		if (timer.TimeOutCount > 0)
		{
			return true;
		}
		return false;
	}
}

public class FlappyMainRoleDeathState : ISMState<FlappyMainRole>
{
	private CrudeElapsedTimer timer;
	
    public FlappyMainRoleDeathState(string name, FlappyMainRole entity, ISMStateMachine<FlappyMainRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[1] { "Exclusive" })
	{

	}
	
	public override bool Enter()
	{
		// The death state stays until this timer, built with 5, times out.
		timer = new CrudeElapsedTimer(5);
        this.mEntity._Rigid.useGravity = false;
        this.mEntity._Rigid.velocity = Vector3.zero;
        // The body is fully frozen with zero velocity and no gravity, so it holds its place during
        // the death animation.
        this.mEntity._Rigid.constraints = RigidbodyConstraints.FreezeAll;
        this.mEntity._Animator.Play("Base Layer.Flappy.Death");
        this.mEntity.ShowBlood(true);

        MonoSingleton<SoundManager>.Instance.StartPlaySound("exercise_prefab/flappy", "death");
		
		return base.Enter();
	}
	
	public override void Exit()
	{
		// The role returns to "Idle" and the exercise is stopped once the death timer ends.
		mParentISM.Push("Idle");

        FlappyExercise exercise = GameStateController.Instance.GetCurrentExercise<FlappyExercise>();
        if (exercise != null)
        {
            exercise.Stop();
        }
		base.Exit();
	}
	
	public override void Execute()
	{
		timer.Advance(Time.deltaTime);
		base.Execute();
	}
	
	protected override bool IsOver()
	{
		if (timer.TimeOutCount > 0)
		{
			return true;
		}
		return false;
	}
}
