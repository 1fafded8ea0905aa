/*
 * Result state of the fruit game. It adds nothing on entry or while running, and on exit it pushes
 * Idle so the game returns to its start screen.
 */
using UnityEngine;
using ISM;

public class ARFruitExerciseResultState : ISMState<ARFruitExercise>
{
	public ARFruitExerciseResultState(string name, ARFruitExercise entity, ISMStateMachine<ARFruitExercise> parentISM, int priority) : base(name, entity, parentISM, priority, new string[]{"Exclusive"})
	{
	}

	public override bool Enter ()
	{
		return base.Enter ();
	}

	public override void Exit ()
	{
		mParentISM.Push("Idle");
		base.Exit();
	}

	public override void Execute ()
	{
		base.Execute ();
	}

	protected override bool IsOver()
	{
		return base.IsOver ();
	}
}
