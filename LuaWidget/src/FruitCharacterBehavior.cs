/*
 * Character variant with a single "Fruit" state, pushed when the state machine is created.
 * Entering that state plays the controller's common animation, and the state holds its own empty
 * nested machine.
 */
using UnityEngine;
using ISM;

public class FruitCharacterBehavior: CharacterBehavior
{
	protected override void MakeISM ()
	{
		mISM = new ISMStateMachine<CharacterBehavior>(this);

		mISM.CreateAndAdd<FruitCharacterState>("Fruit", this);
		mISM.Push("Fruit");
	}
}

public class FruitCharacterState: ISMISMState<CharacterBehavior>
{
	public FruitCharacterState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) : base(name, entity, parentISM, priority, new string[]{"Exclusive"})
	{
	}

	public override bool Enter()
	{
		GetEntity().ControllerBehavior.PlayCommon();

		return base.Enter();
	}

	protected override void MakeISM ()
	{
		mISM = new ISMStateMachine<CharacterBehavior>(GetEntity());
	}
}
