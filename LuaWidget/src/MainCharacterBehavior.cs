/*
 * MainCharacter：主角的ISM状态主体
 * 
 * 由于CharacterAction本身就是ISM的状态，所以无需再添加额外的状态，允许随便的转换
 * 
 */
using UnityEngine;

public class MainCharacterBehavior : CharacterBehavior
{
    protected override void MakeISM()
    {
        // Registers Common and ReactionMainScene and starts the machine in Common.
        mISM = new ISMStateMachine<CharacterBehavior>(this);
       
        mISM.CreateAndAdd<CharacterCommonState>("Common", this);
        mISM.CreateAndAdd<CharacterReactionMainSceneState>("ReactionMainScene", this);

        mISM.Push("Common");
    }

    public void SetCommonState()
    {
        // If ContainsState reports no Common, the stored Common state is pushed; otherwise
        // Common's own nested machine is sent to Idle, so calling this while already in Common
        // resets it instead of pushing it again.
        if (!mISM.ContainsState("Common"))
        {
            CharacterCommonState state = mISM.GetFromDic<CharacterCommonState>("Common");
            mISM.Push(state);
        }
        else
        {
            CharacterCommonState state = mISM.GetFromDic<CharacterCommonState>("Common");
            state.GetISM().Push("Idle");
        }
    }

    public void SetReactionState()
    {
        // Pushes ReactionMainScene only when it is not already reported as present, so repeated
        // calls do not stack it.
        if (!mISM.ContainsState("ReactionMainScene"))
        {
            CharacterReactionMainSceneState state = mISM.GetFromDic<CharacterReactionMainSceneState>("ReactionMainScene");
            mISM.Push(state);
        }
    }

    public void SetIKControlState()
    {
        if (!mISM.ContainsState("IKControl"))
        {
            CharacterIKControlState state = mISM.GetFromDic<CharacterIKControlState>("IKControl");
            mISM.Push(state);
        }
    }

    public void StartLookAt(Vector3 pos)
    {
        // Forwards the look-at point only when an IKSmooth state is found; otherwise the call does
        // nothing.
        IKSmoothState state = mISM.GetState<IKSmoothState>("IKSmooth");
        if (state != null)
            state.SetLookAtTarget(pos);
    }
}
