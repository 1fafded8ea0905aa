/*
 * Base for character member components. Load stores the owning CharacterBehavior and turns on the
 * per-frame hooks, and Unload turns them off. Unity's Update, LateUpdate and FixedUpdate forward
 * to the overridable *Behavior methods only between those two calls.
 */
using UnityEngine;

public class CharacterMemberBaseBehavior : MonoBehaviour
{
    private bool isInitialized;
    protected CharacterBehavior mCharacter;

    public virtual bool Load(CharacterBehavior cb)
    {
        mCharacter = cb;
        isInitialized = true;
        return true;
    }

    public virtual void Unload()
    {
        // The flag is cleared before mCharacter, so the hooks stop running before the owner
        // reference goes away.
        isInitialized = false;
        mCharacter = null;
    }

    protected virtual void Update()
    {
        if (isInitialized) UpdateBehavior();
    }

    protected virtual void LateUpdate()
    {
        if (isInitialized) LateUpdateBehavior();
    }

    protected virtual void FixedUpdate()
    {
        if (isInitialized) FixedUpdateBehavior();
    }

    protected virtual void UpdateBehavior()
    {
    }

    protected virtual void LateUpdateBehavior()
    {
    }

    protected virtual void FixedUpdateBehavior()
    {
    }
}
