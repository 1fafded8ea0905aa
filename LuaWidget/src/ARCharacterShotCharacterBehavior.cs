/*
 * Gives the character a state machine holding one ARCharacterShot state, pushed at creation, and
 * forwards NextPose, Idle and the current sub-state query to that state's own inner machine.
 */
using UnityEngine;

public class ARCharacterShotCharacterBehavior : CharacterBehavior 
{
    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<CharacterBehavior>(this);
        mISM.CreateAndAdd<ARCharacterShotCharacterState>("ARCharacterShot", this);
        mISM.Push("ARCharacterShot");
    }

    public void NextPose()
    {
        mISM.GetFromDic<ARCharacterShotCharacterState>("ARCharacterShot").NextPose();
    }

    public string CurrentSubState()
    {
        return mISM.GetFromDic<ARCharacterShotCharacterState>("ARCharacterShot").GetISM().GetCurrentFirstState();
    }

    public void Idle()
    {
         mISM.GetFromDic<ARCharacterShotCharacterState>("ARCharacterShot").Idle();
    }
}
