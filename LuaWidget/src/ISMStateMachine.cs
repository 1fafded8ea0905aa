using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The named states of one entity, registered once and pushed by name. Active states are kept in
/// priority order (the order they were registered in) and run every frame; a state whose IsOver
/// turns true is popped. An optional AI table picks pushes from the first active state's name.
/// </summary>
public class ISMStateMachine<T> where T : MonoBehaviour
{
    public AICalculator<T> AI;

    private T mEntity;
    private Dictionary<string, ISMState<T>> mDic = new Dictionary<string, ISMState<T>>();
    private List<ISMState<T>> mStates = new List<ISMState<T>>();
    /// <summary>
    /// The state being pushed while the states it replaces exit.
    /// </summary>
    private ISMState<T> mIncoming;
    private bool mClosed;

    public ISMStateMachine(T entity)
    {
        mEntity = entity;
    }

    public T GetEntity()
    {
        return mEntity;
    }

    public S CreateAndAdd<S>(string name, T entity) where S : ISMState<T>
    {
        S state = (S)Activator.CreateInstance(typeof(S), name, entity, this, mDic.Count);
        mDic.Add(name, state);
        return state;
    }

    public void Push(string name)
    {
        ISMState<T> state;
        if (mDic.TryGetValue(name, out state))
        {
            Push(state);
        }
    }

    /// <summary>
    /// Exits the active states that share a flag with this one (itself too, so a push re-enters),
    /// then enters it. A push made by one of those exiting states onto the same track is dropped:
    /// the incoming state wins. After Exit the machine takes no more pushes.
    /// </summary>
    public void Push(ISMState<T> state)
    {
        if (mClosed || (mIncoming != null && state.SharesTrack(mIncoming)))
        {
            return;
        }
        ISMState<T> outer = mIncoming;
        mIncoming = state;
        foreach (ISMState<T> s in mStates.ToArray())
        {
            if ((s == state || s.SharesTrack(state)) && mStates.Remove(s))
            {
                s.Exit();
            }
        }
        mIncoming = outer;

        int i = 0;
        while (i < mStates.Count && mStates[i].Priority <= state.Priority)
        {
            i++;
        }
        mStates.Insert(i, state);
        state.ReInit();
        state.Enter();
    }

    public void Pop(string name)
    {
        Pop(GetState<ISMState<T>>(name));
    }

    private void Pop(ISMState<T> state)
    {
        if (state != null && mStates.Remove(state))
        {
            state.Exit();
        }
    }

    public bool ContainsState(string name)
    {
        return GetState<ISMState<T>>(name) != null;
    }

    /// <summary>
    /// The active state with this name, or null.
    /// </summary>
    public S GetState<S>(string name) where S : ISMState<T>
    {
        foreach (ISMState<T> s in mStates)
        {
            if (s.Name == name)
            {
                return s as S;
            }
        }
        return null;
    }

    /// <summary>
    /// The registered state with this name, active or not, or null.
    /// </summary>
    public S GetFromDic<S>(string name) where S : ISMState<T>
    {
        ISMState<T> state;
        mDic.TryGetValue(name, out state);
        return state as S;
    }

    public List<ISMState<T>> GetAllState()
    {
        return new List<ISMState<T>>(mStates);
    }

    /// <summary>
    /// Name of the first active state, or an empty string when none is active.
    /// </summary>
    public string GetCurrentFirstState()
    {
        return mStates.Count > 0 ? mStates[0].Name : string.Empty;
    }

    public void Update()
    {
        foreach (ISMState<T> s in mStates.ToArray())
        {
            if (!mStates.Contains(s))
            {
                continue;
            }
            s.Execute();
            if (mStates.Contains(s) && s.CheckOver())
            {
                Pop(s);
            }
        }
        if (AI != null)
        {
            AI.Update(GetCurrentFirstState());
        }
    }

    public void LateUpdate()
    {
        foreach (ISMState<T> s in mStates.ToArray())
        {
            if (mStates.Contains(s))
            {
                s.LateExecute();
            }
        }
    }

    public void FixedUpdate()
    {
        foreach (ISMState<T> s in mStates.ToArray())
        {
            if (mStates.Contains(s))
            {
                s.FixedExecute();
            }
        }
    }

    /// <summary>
    /// Exits every active state and closes the machine; pushes made meanwhile or later are dropped.
    /// </summary>
    public void Exit()
    {
        mClosed = true;
        ISMState<T>[] states = mStates.ToArray();
        mStates.Clear();
        foreach (ISMState<T> s in states)
        {
            s.Exit();
        }
    }
}
