/*
 * Guide state of the fruit game, created with the "Exclusive" tag like the other fruit states.
 * Each override here only forwards to the base class and adds no behavior of its own.
 */
using UnityEngine;
using ISM;

public class ARFruitExerciseGuideState : ISMState<ARFruitExercise>
{
	public ARFruitExerciseGuideState(string name, ARFruitExercise entity, ISMStateMachine<ARFruitExercise> parentISM, int priority) : base(name, entity, parentISM, priority, new string[]{"Exclusive"})
	{
	}

	public override bool Enter ()
	{
		return base.Enter ();
	}

	public override void Exit ()
	{
		base.Exit ();
	}

	public override void Execute ()
	{
		base.Execute ();
	}

	public override void LateExecute ()
	{
		base.Execute ();
	}

	public override void FixedExecute ()
	{
		base.FixedExecute ();
	}

	protected override bool IsOver()
	{
		return base.IsOver ();
	}

	public override void EndSelf ()
	{
		base.EndSelf ();
	}

	public override void ReInit ()
	{
		base.ReInit();
	}

}
