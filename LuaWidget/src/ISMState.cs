using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A named state of an ISMStateMachine. Its flags are its tracks: pushing a state replaces the
/// active states that share a flag with it ("Exclusive", "Parallel1", "Parallel2"), while states
/// on other tracks keep running beside it.
/// </summary>
public class ISMState<T> where T : MonoBehaviour
{
    public const string STATE_FLAG_EXCLUSIVE = "Exclusive";

    protected string mName;
    protected T mEntity;
    protected ISMStateMachine<T> mParentISM;
    private int mPriority;
    private string[] mFlags;
    private bool mEnded;
    private Dictionary<int, object> mParams = new Dictionary<int, object>();

    public ISMState(string name, T entity, ISMStateMachine<T> parentISM, int priority, params string[] flags)
    {
        mName = name;
        mEntity = entity;
        mParentISM = parentISM;
        mPriority = priority;
        mFlags = flags;
    }

    internal string Name
    {
        get { return mName; }
    }

    internal int Priority
    {
        get { return mPriority; }
    }

    public T GetEntity()
    {
        return mEntity;
    }

    public virtual bool Enter()
    {
        return true;
    }

    public virtual void Execute()
    {
    }

    public virtual void LateExecute()
    {
    }

    public virtual void FixedExecute()
    {
    }

    public virtual void Exit()
    {
    }

    /// <summary>
    /// Called by the machine before every Enter; clears an earlier EndSelf.
    /// </summary>
    public virtual void ReInit()
    {
        mEnded = false;
    }

    /// <summary>
    /// Asks to leave: IsOver turns true, and the machine pops the state after its next Execute.
    /// </summary>
    public virtual void EndSelf()
    {
        mEnded = true;
    }

    protected virtual bool IsOver()
    {
        return mEnded;
    }

    internal bool CheckOver()
    {
        return IsOver();
    }

    internal bool SharesTrack(ISMState<T> other)
    {
        foreach (string f in mFlags)
        {
            if (System.Array.IndexOf(other.mFlags, f) >= 0)
                return true;
        }
        return false;
    }

    /// <summary>
    /// A missing slot reads as null.
    /// </summary>
    public object GetParam(int index)
    {
        object value;
        mParams.TryGetValue(index, out value);
        return value;
    }

    public void SetParam(int index, object value)
    {
        mParams[index] = value;
    }

    public string GetFullState()
    {
        return mName + " [" + string.Join(",", mFlags) + "] " + mPriority;
    }
}
