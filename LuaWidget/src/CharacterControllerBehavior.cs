/*
 * Character member that, once loaded, caches the Animator and CharacterMoveController found under
 * the character model. It wraps animator queries and playback by building full state paths of the
 * form "Layer.SubState.Name". Body queries read animator layer 0 and face queries read layer 1.
 * Unload drops both caches before the base unload clears the owner, so every method here needs
 * Load to have run first.
 */
using UnityEngine;

/// <summary>
///     角色控制行为
/// </summary>
public class CharacterControllerBehavior : CharacterMemberBaseBehavior
{
    // controller
    [HideInInspector]
    private Animator mAnimator;

    [HideInInspector] public CharacterMoveController mController;

    public float mGravity = 0.98f;

    // Use this for initialization
    private void Start()
    {
    }

    public override bool Load(CharacterBehavior cb)
    {
        base.Load(cb);
        mAnimator = cb.mCharacterObject.GetComponentInChildren<Animator>();
        mController = cb.mCharacterObject.GetComponentInChildren<CharacterMoveController>();
        return true;
    }

    public override void Unload()
    {
        mAnimator = null;
        mController = null;
        base.Unload();
    }

    protected override void UpdateBehavior()
    {

    }

    //角色向目标朝向移动
    public Vector3 TryMoveTowardTarget(Vector3 targetPos)
    {
        // Only turns the model to face the target; it does not move it. The offset is not
        // flattened, so a target above or below tilts the model. The raw, unnormalized offset is
        // returned to the caller.
        var dir = targetPos - mCharacter.mCharacterObject.transform.position;
        var normalizedDir = dir.normalized;
        mCharacter.mCharacterObject.transform.LookAt(mCharacter.mCharacterObject.transform.position + normalizedDir);
        return dir;
    }


    public bool IsStateInTransition()
    {
        if (mAnimator.IsInTransition(0))
            return true;
        return false;
    }

    public bool IsState(string Name, string SubStateName = "Common", string LayerName = "Base Layer")
    {
        // A state in transition never counts as a match.
        if (mAnimator.IsInTransition(0))
            return false;

        // The full path hash is built from layer, sub-state machine and state name. For example,
        // "Base Layer.Common.Idle" is compared against layer 0's fullPathHash.
        var hashState = Animator.StringToHash(LayerName + "." + SubStateName + "." + Name);

        if (mAnimator.GetCurrentAnimatorStateInfo(0).fullPathHash == hashState)
            return true;

        return false;
    }

    public AnimatorStateInfo GetCurrentBodyState()
    {
        return mAnimator.GetCurrentAnimatorStateInfo(0);
    }

    public AnimatorStateInfo GetCurrentFaceState()
    {
        return mAnimator.GetCurrentAnimatorStateInfo(1);
    }

    public void PlayFaceAction(string name)
    {
        PlayOnce("Face Layer." + name);
    }

    public void PlayAction(string name)
    {
        var fullname = "Base Layer.Actions." + name;
        PlayOnce(fullname);

        // After the body action starts, ActionsConfig may name a paired face state for the same
        // full path. If it does, that state is crossfaded as well.
        var faceAction = Singleton<ActionsConfig>.Instance.GetFaceAction(fullname);
        if (faceAction != null) PlayOnce(faceAction);
    }

    public void PlayCommon()
    {
        PlayOnce("Base Layer.Actions.Common");
    }

    public void PlaySystemAction(string systemname, string name, bool crossfade = false, float time = 0)
    {
        // Unlike the other play helpers, this defaults to an immediate Play with no crossfade.
        PlayOnce("Base Layer." + systemname + "." + name, crossfade, time);
    }

    /// <summary>
    /// Defaults to a 0.5-second crossfade. Play is used only when crossfade is false.
    /// </summary>
    private void PlayOnce(string str, bool crossfade = true, float time = 0.5f)
    {
        if (crossfade)
            mAnimator.CrossFade(str, time);
        else
            mAnimator.Play(str);
    }

    /// <summary>
    /// Same as the string version, but for callers that already hold a state hash.
    /// </summary>
    public void PlayOnce(int hash, bool crossfade = true, float time = 0.5f)
    {
        if (crossfade)
            mAnimator.CrossFade(hash, time);
        else
            mAnimator.Play(hash);
    }
}
