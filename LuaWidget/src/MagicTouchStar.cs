/*
 * The player's star figure. Start loads the current role's base model by gender; once it is
 * loaded, the model is handed with this transform to MiscUtility.ChangeTransformParentZero, the
 * star falls at 20 units per second and gets a three-state machine. Landing on "Land" stops it and
 * switches to Dance.
 */
using UnityEngine;

public class MagicTouchStar : ISMObject<MagicTouchStar>
{
    [HideInInspector]
    public Animator _Animator;
    [HideInInspector]
    public Rigidbody _Rigid;

    void Start()
    {
        AllStarProto.sCRole sc = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRoleConfig();
        // For a gender g the asset path is "g/g_base" in "minibody".
        BaseLoader<CharacterLoader>.Instance.StartLoad(string.Format("{0}/{0}_base", sc.gender), "minibody", OnLoadedRole, null);
    }
    void MakeISM()
    {
        mISM = new ISMStateMachine<MagicTouchStar>(this);

        // Add all states into this state machine
        mISM.CreateAndAdd<MagicTouchStarIdleState>("Idle", this);
        mISM.CreateAndAdd<MagicTouchStarRandomDanceState>("Dance", this);
        mISM.CreateAndAdd<MagicTouchStarShieldState>("Shield", this);

    }
    /// <summary>
    /// mISM exists only after the model loads, so ToDance and ToShield must not be called before
    /// then.
    /// </summary>
    public void ToDance()
    {
        mISM.Push("Dance");
    }
    public void ToShield()
    {
        mISM.Push("Shield");
    }

    void OnLoadedRole(object objloaded, object param)
    {
        GameObject role = objloaded as GameObject;
        GameObject rolenew = Instantiate(role);
        MiscUtility.ChangeTransformParentZero(transform, rolenew.transform, true);
        _Animator = rolenew.GetComponent<Animator>();
        SetOwner();
        _Animator.Play("Base Layer.MagicTouch.Idle");
        MakeISM();
    }
    public void SetOwner()
    {
        // The collider becomes a trigger so that landing is reported through OnTriggerEnter.
        GetComponent<Collider>().isTrigger = true;
        _Rigid = GetComponentInChildren<Rigidbody>();
        _Rigid.useGravity = false;
        _Rigid.velocity = new Vector3(0, -20, 0);
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag.Equals("Land"))
        {
            _Rigid.velocity = new Vector3(0, 0, 0);
            ToDance();
        }
    }
}
