using UnityEngine;

/// <summary>
/// A state that runs its own inner machine. Every Enter builds a fresh one with MakeISM, so each
/// entry starts from the states MakeISM pushes; Exit exits and closes it.
/// </summary>
public abstract class ISMISMState<T> : ISMState<T> where T : MonoBehaviour
{
    protected ISMStateMachine<T> mISM;

    public ISMISMState(string name, T entity, ISMStateMachine<T> parentISM, int priority, params string[] flags)
        : base(name, entity, parentISM, priority, flags)
    {
    }

    public ISMStateMachine<T> GetISM()
    {
        return mISM;
    }

    protected abstract void MakeISM();

    public override bool Enter()
    {
        MakeISM();
        return base.Enter();
    }

    public override void Execute()
    {
        mISM.Update();
        base.Execute();
    }

    public override void LateExecute()
    {
        mISM.LateUpdate();
        base.LateExecute();
    }

    public override void FixedExecute()
    {
        mISM.FixedUpdate();
        base.FixedExecute();
    }

    public override void Exit()
    {
        mISM.Exit();
        base.Exit();
    }
}
