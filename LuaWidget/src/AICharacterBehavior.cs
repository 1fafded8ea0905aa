/// <summary>
/// Two character behaviours that differ only in the state machine they build: each creates an
/// ISMStateMachine over itself, registers one state ("AI" or "Avatar") and pushes it so that state
/// runs first.
/// </summary>
public class AICharacterBehavior : CharacterBehavior
{
	public AICharacterBehavior()
		:base()
	{
	}


    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<CharacterBehavior>(this);
        mISM.CreateAndAdd<CharacterAIState>("AI", this);
        mISM.Push("AI");
    }
}
public class AvatarCharacterBehavior : CharacterBehavior
{
	public AvatarCharacterBehavior()
		:base()
	{
	}


    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<CharacterBehavior>(this);
        mISM.CreateAndAdd<CharacterAvaterState>("Avatar", this);
        mISM.Push("Avatar");
    }
}
