/*
 * Player character for the side-scrolling game. Start stores the spawn position and asynchronously
 * loads a body model chosen by the current role's gender. When it arrives, the model is parented
 * under this object, its Rigidbody and Animator are taken and constrained, and the camera follows
 * it. Only then is the state machine built, in Idle. Until then mISM is null, so ToIdle and the
 * other transitions do nothing. Transitions check the stack with ContainsState so that Death
 * blocks later states and some states are not pushed twice.
 */
using UnityEngine;

public class FlappyMainRole : ISMObject<FlappyMainRole>
{
    [HideInInspector]
    public Rigidbody _Rigid;
    [HideInInspector]
    public Animator _Animator;
    [HideInInspector]
    public float _UpForce = 10;
    /// <summary>
    /// Set from the difficulty in StartSwim.
    /// </summary>
    [HideInInspector]
    public float _CurrentBreathTime;
    /// <summary>
    /// Set from the difficulty in StartSwim and reduced by ToStuck; with 3 blood, a hit of damage 1
    /// leaves 2.
    /// </summary>
    [HideInInspector]
    public float _CurrentBlood;
    [HideInInspector]
    public Vector3 _BornPosition;
    public GameObject _BloodEffect;

    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<FlappyMainRole>(this);
        mISM.CreateAndAdd<FlappyMainRoleIdleState>("Idle", this);
        mISM.CreateAndAdd<FlappyMainRoleCommonState>("Common", this);
        mISM.CreateAndAdd<FlappyMainRoleAboveWaterState>("AboveWater", this);
        mISM.CreateAndAdd<FlappyMainRoleStuckState>("Stuck", this);
        mISM.CreateAndAdd<FlappyMainRoleDeathState>("Death", this);
        mISM.Push("Idle");
    }

    void Start()
    {
        // Taken before the model loads, so it is the object's placed position.
        _BornPosition = this.transform.position;
        AllStarProto.sCRole roleConfig = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRoleConfig();
        // The same gender value fills both placeholders of the asset path.
        BaseLoader<CharacterLoader>.Instance.StartLoad(string.Format("{0}/{0}_base", roleConfig.gender), "minibody", OnLoadedRole, null);
    }

    public void ShowBlood(bool b)
    {
        // SetActive is called only when the state actually changes.
        if (_BloodEffect.activeSelf != b)
            _BloodEffect.SetActive(b);
    }

    void OnLoadedRole(object objloaded, object param)
    {
        GameObject gameObj = objloaded as GameObject;
        GameObject go = GameObject.Instantiate(gameObj);
        MiscUtility.ChangeTransformParentZero(this.transform, go.transform, true);
        // Looked up after parenting, so the loaded model's components are found.
        _Rigid = GetComponentInChildren<Rigidbody>();
        _Animator = GetComponentInChildren<Animator>();
        // The body may only move vertically and never rotates, so horizontal motion comes from the
        // scrolling sections.
        _Rigid.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
        _Animator.Play("Base Layer.Flappy.Forward");
        MonoSingleton<CameraManager>.Instance.ToSmoothFollow(_Rigid.transform);
        // Built last, so that no transition can happen before the model and its components exist.
        MakeISM();
    }

    void Update()
    {
        base.Update();
    }

    public void StartSwim()
    {
        FlappyExercise ex = GameStateController.Instance.GetCurrentExercise<FlappyExercise>();
        // Swimming begins only when the difficulty exists, since it supplies the starting breath
        // and health.
        if (ex != null && ex._Difficulty != null)
        {
            _CurrentBreathTime = ex._Difficulty._BreathTime;
            _CurrentBlood = ex._Difficulty._Blood;

            mISM.Push("Common");
        }
    }

    public void ToIdle()
    {
        if (mISM != null)
            mISM.Push("Idle");
    }

    public void ToCommon()
    {
        if (mISM != null)
        {
            // Common is not pushed if it is already on the stack or once the role is dead.
            if(!mISM.ContainsState("Common") && !mISM.ContainsState("Death"))
                mISM.Push("Common");
        }

    }

    public void ToAboutWater()
    {
        if (mISM != null)
        {
            // Once dead, or already above water, the role stays as it is.
            if(!mISM.ContainsState("Death") && !mISM.ContainsState("AboveWater"))
                mISM.Push("AboveWater");
        }
    }

    public void ToStuck(int damage)
    {
        if (mISM != null)
        {
            // Damage applies only while the role is swimming normally: not dead, not idle and not
            // above water. A hit taken while already stuck can stack.
            if (!mISM.ContainsState("Death") && !mISM.ContainsState("Idle") && !mISM.ContainsState("AboveWater"))
            {
                mISM.Push("Stuck");
                _CurrentBlood -= damage;
            }
        }
    }

    public void ToDeath()
    {
        if (mISM != null)
        {
            // Death is pushed only once.
            if(!mISM.ContainsState("Death"))
                mISM.Push("Death");
        }
    }
}
