/*
 * Character with two states, Idle and Train, that starts in Idle; SetIdle and SetTrain switch
 * between them.
 */
using UnityEngine;

public class NotificationCharacterBehavior : CharacterBehavior
{
    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<CharacterBehavior>(this);
        mISM.CreateAndAdd<CharacterIdleState>("Idle", this);
        mISM.CreateAndAdd<CharacterTrainState>("Train", this);

        mISM.Push("Idle");
    }
    public void SetIdle()
    {
        if (!mISM.ContainsState("Idle"))
        {
            mISM.Push("Idle");
        }
    }

    public void SetTrain(string ani)
    {
        // Nothing happens if Train is already present, so a new animation name passed then is
        // ignored; otherwise the name is stored on the state before the push.
        if (!mISM.ContainsState("Train"))
        {
            CharacterTrainState state = mISM.GetFromDic<CharacterTrainState>("Train");
            state._AnimationState = ani;
            mISM.Push("Train");
        }
    }
}
