/*
 * Idle state of the fruit game. On entry it shows the UI's "Idle" frame, then defers to the base
 * Enter.
 */
using UnityEngine;
using ISM;

public class ARFruitExerciseIdleState : ISMState<ARFruitExercise>
{
	public ARFruitExerciseIdleState(string name, ARFruitExercise entity, ISMStateMachine<ARFruitExercise> parentISM, int priority) : base(name, entity, parentISM, priority, new string[]{"Exclusive"})
	{
	}

	public override bool Enter ()
	{
		//加载ui
		GameStateController.Instance.GetCurrentUI<ARFruitUI>().GetFrameCollection().Show("Idle");

		return base.Enter ();
	}
}
