/*
 * Plays a training animation while active and restores the common animation on exit.
 * _AnimationState must be set before Enter; for example, "Lift" plays system action Train with
 * state Lift.Head. Execute and ReInit only call the base class.
 */
using UnityEngine;

public class CharacterTrainState : ISMState<CharacterBehavior>
{
    public string _AnimationState;
    public CharacterTrainState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        mEntity.ControllerBehavior.PlaySystemAction("Train", _AnimationState + ".Head", false, 0.0f);

        return base.Enter();
    }

    public override void Execute()
    {
        base.Execute();
    }

    public override void Exit()
    {
        mEntity.ControllerBehavior.PlayCommon();
        base.Exit();
    }

    public override void ReInit()
    {
        base.ReInit();
    }
}
