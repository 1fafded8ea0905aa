using UnityEngine;

/// <summary>
/// A state that lasts as long as the clip its entity's Animator is playing: it is over once that
/// clip has played through once.
/// </summary>
public class ISMAnimatorState<T> : ISMState<T> where T : MonoBehaviour
{
    private Animator mAnimator;

    public ISMAnimatorState(string name, T entity, ISMStateMachine<T> parentISM, int priority, params string[] flags)
        : base(name, entity, parentISM, priority, flags)
    {
    }

    public override bool Enter()
    {
        mAnimator = mEntity.GetComponentInChildren<Animator>();
        return base.Enter();
    }

    protected override bool IsOver()
    {
        return mAnimator == null || mAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f || base.IsOver();
    }
}
