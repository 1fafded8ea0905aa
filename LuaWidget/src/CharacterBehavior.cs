/*
 * Root character component. It finds the avatar and controller components on its own GameObject
 * and brings the character model into use. It then wires everything up in OnLoaded: it sets
 * layers, loads the avatar, picks up the IK components from the avatar's animator, turns IK off,
 * loads the controller and builds the state machine, and finally raises OnLoadedEvent. A model
 * that is already in the hierarchy is adopted in Awake. Otherwise ChangeCharacter clears the old
 * model and has AvatarBehavior load a new one, with OnLoaded as its callback. The remaining
 * methods measure targets on the horizontal plane relative to the model's facing, and draw state
 * names as gizmos.
 */
using System.Collections.Generic;
using AllStarProto;
using Misc;
using RootMotion.FinalIK;
using UnityEngine;
using Object = UnityEngine.Object;
// ******************************************************************
// CharacterBehavior，角色状态机/角色中的最底层级别，对应最底层Prefab
// ******************************************************************

public class CharacterBehavior : ISMObject<CharacterBehavior>
{
    /// <summary>
    /// The four quadrants (left/right, front/back) that CalculateOrientation returns for a target.
    /// </summary>
    public enum ENUM_DIRECTION
    {
        EDIR_LF = 0,
        EDIR_RF,
        EDIR_LB,
        EDIR_RB
    } // 角色方向枚举

    // Init parameters
    public bool mDynamicLoad;

    public delegate void OnLoadedHandler(GameObject go, object param);

    [HideInInspector] public sRole mRole;

    [HideInInspector] public GameObject mCharacterObject;

    [HideInInspector] public CharacterAvatarBehavior AvatarBehavior;

    [HideInInspector] public CharacterControllerBehavior ControllerBehavior;

    [HideInInspector] public FullBodyBipedIK mFullBodyBipedIK;

    [HideInInspector] public LookAtIK mLookAtIK;


    public event OnLoadedHandler OnLoadedEvent;

    protected void Awake()
    {
        AvatarBehavior = GetComponent<CharacterAvatarBehavior>();
        ControllerBehavior = GetComponent<CharacterControllerBehavior>();

        // With static loading the model is assumed to be present already, marked by a child
        // CharacterMoveController. If none is found, OnLoaded is never called here.
        if (!mDynamicLoad)
        {
            var ginComp = GetComponentInChildren<CharacterMoveController>();
            if (ginComp != null)
            {
                OnLoaded(ginComp.gameObject, null);
            }
        }
    }

    protected void Start()
    {
    }

    // Update is called once per frame
    protected void Update()
    {
        base.Update();
    }

    private void LateUpdate()
    {
        base.LateUpdate();
    }

    protected virtual void OnLoaded(object go, object param)
    {
        mCharacterObject = go as GameObject;
        // mCharacterObject is already null at this point. Listeners are still told, with a null
        // object, so anything waiting on the load is not left hanging.
        if (go == null)
        {
            ATrace.LogError("Character Behavior Loaded Null");
            if (OnLoadedEvent != null) OnLoadedEvent(null, param);
            return;
        }

        // Pushes this object's layer down to every descendant, including the newly attached model.
        SetLayerRecuresive(transform, gameObject.layer);

        if (AvatarBehavior)
        {
            // The IK lookups below read AvatarBehavior.mCharacterAnimator, so they come after this
            // load.
            AvatarBehavior.Load(this);
        }

        // Each IK reference is filled only if it is still empty, so a reload keeps the components
        // found the first time.
        if (mFullBodyBipedIK == null && AvatarBehavior)
        {
            mFullBodyBipedIK = AvatarBehavior.mCharacterAnimator.gameObject.GetComponent<FullBodyBipedIK>();
        }

        if (mLookAtIK == null && AvatarBehavior)
        {
            mLookAtIK = AvatarBehavior.mCharacterAnimator.gameObject.GetComponent<LookAtIK>();
        }

        // IK always starts disabled after a load. Callers switch it on with EnableLookAtIK or
        // EnableBodyIK.
        EnableLookAtIK(false);
        EnableBodyIK(false);

        if (ControllerBehavior)
        {
            ControllerBehavior.Load(this);
            // The state machine is built only when a controller component exists. Without one,
            // mISM is never created here and OnDrawGizmos draws nothing.
            MakeISM();
        }

        if (OnLoadedEvent != null) OnLoadedEvent(mCharacterObject, param);
    }

    /// <summary>
    /// OnLoaded is handed over as the base-model callback, so the wiring above runs when the avatar
    /// finishes loading. allcallback is passed straight through.
    /// </summary>
    private void LoadCharacter(sCRole cr, List<sEquip> eqs, BaseLoader<CharacterLoader>.OnLoadedDelegate allcallback = null)
    {
        AvatarBehavior.StartLoadBaseModel(cr, eqs, OnLoaded, allcallback);
    }

    public void ClearCharacter()
    {
        if (mCharacterObject)
        {
            if (AvatarBehavior) AvatarBehavior.Unload();
            if (ControllerBehavior) ControllerBehavior.Unload();
            // Members unload first so they drop their references, then the model is destroyed
            // immediately. Nothing happens if no model is loaded.
            Object.DestroyImmediate(mCharacterObject);
        }
    }

    public void ChangeCharacter(sCRole cr, List<sEquip> eqs, BaseLoader<CharacterLoader>.OnLoadedDelegate allcallback = null)
    {
        // The old model must be cleared first, because OnLoaded overwrites mCharacterObject with
        // the new one.
        ClearCharacter();
        LoadCharacter(cr, eqs, allcallback);
    }

    public void ChangeAvatar2CurrentRole()
    {
        var role = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole();
        var equips = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentEquips();

        // The runtime role's cid selects the role config. Its equips come unchanged from the
        // current player data.
        var crole = Singleton<RoleConfig>.Instance.GetCRole(role.cid);
        ChangeCharacter(crole, equips);
    }

    /// <summary>
    /// Both vectors are flat and unit length. The dot product sign splits front from back, and the
    /// cross product's y sign splits right from left. For example, with forward (0,0,1) and a
    /// target direction (0.707,0,0.707), the dot is 0.707 and the cross y is 0.707, giving EDIR_RF.
    /// Ties at zero fall to front and right.
    /// </summary>
    public ENUM_DIRECTION CalculateOrientation(Transform t)
    {
        var dirForward = GetForwardDir();
        var dir = GetDir(t);

        if (Vector3.Dot(dirForward, dir) >= 0)
        {
            if (Vector3.Cross(dirForward, dir).y >= 0)
                return ENUM_DIRECTION.EDIR_RF;
            return ENUM_DIRECTION.EDIR_LF;
        }

        if (Vector3.Cross(dirForward, dir).y >= 0)
            return ENUM_DIRECTION.EDIR_RB;
        return ENUM_DIRECTION.EDIR_LB;
    }

    /// <summary>
    /// Drops the vertical component and normalizes. A target straight above or below therefore
    /// yields a zero vector.
    /// </summary>
    private Vector3 ProjectDir(Vector3 v)
    {
        v = Vector3.ProjectOnPlane(v, Vector3.up);
        v.Normalize();
        return v;
    }

    private Vector3 GetForwardDir()
    {
        var dirInWorld = mCharacterObject.transform.forward;

        return ProjectDir(dirInWorld);
    }

    public Vector3 GetDir(Transform t)
    {
        var v = t.position - mCharacterObject.transform.position;
        return ProjectDir(v);
    }

    /// <summary>
    /// Unlike GetDir, this is full 3D distance, height included.
    /// </summary>
    public float GetDistance(Transform t)
    {
        return Vector3.Distance(t.position, mCharacterObject.transform.position);
    }

    /// <summary>
    /// iAng is a half-angle in radians, because it goes through Mathf.Cos. For example, iAng 0.5236
    /// gives cos 0.866, so the target must lie within about 30° of forward and be strictly closer
    /// than iDist.
    /// </summary>
    public bool IsInFrontAngDist(Transform t, float iAng, float iDist)
    {
        var dot = Vector3.Dot(GetDir(t), GetForwardDir());
        var dt = GetDistance(t);

        if (dot > Mathf.Cos(iAng) && dt < iDist) return true;

        return false;
    }

    public bool IsInBackAngDist(Transform t, float iAng, float iDist)
    {
        // Same test as IsInFrontAngDist, against the reversed forward direction.
        var dot = Vector3.Dot(GetDir(t), GetForwardDir() * -1);
        var dt = GetDistance(t);

        if (dot > Mathf.Cos(iAng) && dt < iDist) return true;

        return false;
    }

    public void LookAt(Vector3 pos)
    {
        // Moves the target only while LookAtIK exists and is enabled. Otherwise the call is
        // ignored.
        if (mLookAtIK != null && mLookAtIK.enabled)
            mLookAtIK.solver.target.position = pos;
    }

    /// <summary>
    /// Puts the look target at the head, then moves it 2 units along the target transform's own
    /// local z, since Translate defaults to Space.Self. It returns the resulting world position.
    /// mLookAtIK must be set.
    /// </summary>
    public Vector3 ResetLookAtPositionFront()
    {
        var translate = 2.0f;
        var headPos = mLookAtIK.solver.head.transform.position;
        mLookAtIK.solver.target.transform.position = headPos;
        mLookAtIK.solver.target.transform.Translate(new Vector3(0, 0, translate));
        return mLookAtIK.solver.target.transform.position;
    }

    public void EnableLookAtIK(bool enable)
    {
        if (mLookAtIK != null)
            if (mLookAtIK.enabled != enable)
                mLookAtIK.enabled = enable;
    }

    public void EnableBodyIK(bool enable)
    {
        if (mFullBodyBipedIK != null)
            if (mFullBodyBipedIK.enabled != enable)
                mFullBodyBipedIK.enabled = enable;
    }

    public void SetLayerToParent(Transform t)
    {
        t.gameObject.layer = gameObject.layer;
    }

    // 递归设置层级为parent的层级. 
    public void SetLayerRecuresive(Transform parent, int layer)
    {
        SetLayerRecuresive(parent, LayerMask.LayerToName(layer));
    }

    /// <summary>
    /// Depth-first: the node gets the layer first, then each child is handled the same way.
    /// </summary>
    public void SetLayerRecuresive(Transform parent, string layername = "CharacterPhysics")
    {
        var layer = LayerMask.NameToLayer(layername);
        parent.gameObject.layer = layer;

        for (var i = 0; i < parent.childCount; i++)
        {
            var child = parent.GetChild(i);
            SetLayerRecuresive(child, layername);
        }
    }

    /// <summary>
    /// Draws one text row per top-level state, starting 2.5 units above the model and rising 0.5
    /// per state. Sub-states of a nested state machine are drawn 2 units to the side, at their
    /// parent's row height.
    /// </summary>
    public void OnDrawGizmos()
    {
        if (mISM == null || mCharacterObject == null)
            return;
        var height = 5;
        var length = 0.5f;
        foreach (var state in mISM.GetAllState())
        {
            var pos = mCharacterObject.transform.position;
            pos.y = pos.y + length * height;
            GizmosEx.DrawText(pos, state.GetFullState());


            ISMISMState<CharacterBehavior> curISMState = state as ISMISMState<CharacterBehavior>;
            if (curISMState != null)
            {
                foreach (var substate in curISMState.GetISM().GetAllState())
                {
                    var ssPos = mCharacterObject.transform.position;
                    ssPos.x = ssPos.x + length * 4;
                    ssPos.y = ssPos.y + length * height;
                    GizmosEx.DrawText(ssPos, substate.GetFullState());
                }
            }

            height++;
        }
    }

    public void StartPlaySound(string id)
    {
        // The sound bank is chosen from the current runtime role's bundle name as
        // "character/<bundlename>". It does not depend on which model this component shows.
        var crole = Singleton<RoleConfig>.Instance.GetCRole(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole().cid);
        var name = crole.bundlename;
        MonoSingleton<SoundManager>.Instance.StartPlaySound("character/" + name, id);
    }
}
