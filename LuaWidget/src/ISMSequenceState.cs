/*
 * Runs queued states in order inside one machine state. Enter restarts at the first, Execute
 * drives the current one and advances when it reports over, and Exit leaves whichever is still
 * running. EnterCurrent calls ReInit before each Enter, so a state that ended in an earlier run
 * starts fresh.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs its queued states one after another: each is entered once the one before is over, and
/// the sequence is over after the last.
/// </summary>
public class ISMSequenceState<T> : ISMState<T> where T : MonoBehaviour
{
    private List<ISMState<T>> mQueue = new List<ISMState<T>>();
    private int mCurrent;

    public ISMSequenceState(string name, T entity, ISMStateMachine<T> parentISM, int priority, params string[] flags)
        : base(name, entity, parentISM, priority, flags)
    {
    }

    public void EnqueueState(ISMState<T> state)
    {
        mQueue.Add(state);
    }

    public override bool Enter()
    {
        mCurrent = 0;
        EnterCurrent();
        return base.Enter();
    }

    public override void Execute()
    {
        if (mCurrent < mQueue.Count)
        {
            ISMState<T> state = mQueue[mCurrent];
            state.Execute();
            if (state.CheckOver())
            {
                state.Exit();
                mCurrent++;
                // The next state enters in this frame, but its first Execute comes on the next
                // call.
                EnterCurrent();
            }
        }
        base.Execute();
    }

    public override void Exit()
    {
        if (mCurrent < mQueue.Count)
        {
            // Only the unfinished current state is exited here, since earlier ones were exited as
            // they ended.
            mQueue[mCurrent].Exit();
        }
        base.Exit();
    }

    protected override bool IsOver()
    {
        // An empty queue is over at once: with no states, mCurrent 0 >= Count 0.
        return mCurrent >= mQueue.Count || base.IsOver();
    }

    private void EnterCurrent()
    {
        if (mCurrent < mQueue.Count)
        {
            mQueue[mCurrent].ReInit();
            mQueue[mCurrent].Enter();
        }
    }
}
