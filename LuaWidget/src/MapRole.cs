/*
 * Drives the small player avatar on the world map. Start loads the mini body model for the current
 * role's gender and registers a tap handler. The load callback parents the instance, takes its
 * Animator and builds a state machine with Idle and Walk, starting in Idle. A tap on the
 * ScenePhysics layer pushes Walk and starts moving. Walk ends once the avatar is near its
 * destination, and its Exit stops the move and returns to Idle.
 */
using UnityEngine;
using AllStarProto;

public class MapRole : ISMObject<MapRole>
{

    [HideInInspector]
    public ObjectPlanetController _PlanetController;
    [HideInInspector]
    public Animator _Animator;

    public MapRole()
    {
    }

    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<MapRole>(this);
        mISM.CreateAndAdd<MapRoleIdleState>("Idle", this);
        mISM.CreateAndAdd<MapRoleWalkState>("Walk", this);

        mISM.Push("Idle");
    }

    void Start()
    {
        _PlanetController = GetComponent<ObjectPlanetController>();

        sCRole aCRole = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRoleConfig();
        // Bundle path repeats the gender value, so a gender formatted as 1 gives "1/1_base".
        BaseLoader<CharacterLoader>.Instance.StartLoad(string.Format("{0}/{0}_base", aCRole.gender), "minibody", OnLoadedRole, null);

        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnTapEvent(OnTap);
    }

    /// <summary>
    /// Unregisters the tap handler so the logic does not call into a destroyed avatar; skipped when
    /// no logic instance remains.
    /// </summary>
    void OnDestroy()
    {
        if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
        {
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnTapEvent(OnTap);
        }
    }

    void OnLoadedRole(object objloaded, object param)
    {
        if (objloaded == null)
        {
            return;
        }
        GameObject asset = objloaded as GameObject;
        GameObject inst = GameObject.Instantiate(asset);
        MiscUtility.ChangeTransformParentZero(transform, inst.transform, true);
        _Animator = inst.GetComponent<Animator>();

        // The state machine is built only after loading, so mISM stays null before then and ToIdle
        // and ToWalk skip pushing states.
        MakeISM();
    }

    void Update()
    {
        base.Update();
    }

    void OnTap(TapGesture tap)
    {
        RaycastHit hit = new RaycastHit();

        string[] layer = { "ScenePhysics" };
        LayerMask mask = LayerMask.GetMask(layer);

        Camera cam = Camera.main;
        // Casts from Camera.main through the current pointer position with no distance limit,
        // hitting only the ScenePhysics layer.
        bool hite = Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity, mask);
        if (hite)
        {
            ToWalk(hit.point);
        }
    }

    public void ToIdle()
    {
        if (mISM != null && !mISM.ContainsState("Idle"))
        {
            mISM.Push("Idle");
        }
    }

    public void ToWalk(Vector3 dest)
    {
        // ContainsState keeps Walk from being pushed twice when the player taps again mid-walk;
        // the destination is still updated.
        if (mISM != null && !mISM.ContainsState("Walk"))
        {
            mISM.Push("Walk");
        }

        _PlanetController.MoveToDest(dest);
    }
}

public class MapRoleIdleState : ISMState<MapRole>
{
    public MapRoleIdleState(string name, MapRole entity, ISMStateMachine<MapRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        mEntity._Animator.Play("Base Layer.Actions.Idle");
        return base.Enter();
    }
}

public class MapRoleWalkState : ISMState<MapRole>
{
    public MapRoleWalkState(string name, MapRole entity, ISMStateMachine<MapRole> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {

    }

    public override bool Enter()
    {
        mEntity._Animator.Play("Base Layer.WorldMap.Run");
        return base.Enter();
    }

    public override void Execute()
    {
        base.Execute();
    }

    public override void Exit()
    {
        mEntity._PlanetController.StopMove();
        // Leaving Walk stops movement and pushes Idle so the avatar does not stay in the run
        // animation.
        mEntity.ToIdle();

        base.Exit();
    }

    /// <summary>
    /// Completion test for Walk: true once the planet controller reports the avatar near its
    /// destination.
    /// </summary>
    protected override bool IsOver()
    {
        if(mEntity._PlanetController.IsNearDest())
        {
            return true;
        }
        return false;
    }
}
