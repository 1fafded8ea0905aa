/*
 * Same Idle and Train pair as the notification character, starting in Idle.
 */
using UnityEngine;

public class TrainCharacterBehavior : CharacterBehavior 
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
        // Also skips before MakeISM has built the machine; the animation name is stored on the
        // state before Push is called.
        if (mISM != null && !mISM.ContainsState("Train"))
        {
            CharacterTrainState state = mISM.GetFromDic<CharacterTrainState>("Train");
            state._AnimationState = ani;
            mISM.Push("Train");
        }
    }
}
