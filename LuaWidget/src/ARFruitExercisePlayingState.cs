/*
 * Playing state of the fruit game. On entry it shows the "InGame" frame, zeroes the time and
 * win/lose counters, and starts fruit generation. Each Execute adds the frame time, and IsOver
 * reports true once the round length is reached.
 */
using UnityEngine;
using ISM;

public class ARFruitExercisePlayingState : ISMISMState<ARFruitExercise>
{
	public ARFruitExercisePlayingState(string name, ARFruitExercise entity, ISMStateMachine<ARFruitExercise> parentISM, int priority) : base(name, entity, parentISM, priority, new string[]{"Exclusive"})
	{
	}

	public override bool Enter ()
	{
		//加载ui
		GameStateController.Instance.GetCurrentUI<ARFruitUI>().GetFrameCollection().Show("InGame");

		//初始化数值
		mEntity._CurrentLoseTimes = 0;
		mEntity._CurrentTime = 0;
		mEntity._CurrentWinTimes = 0;

		mEntity.Play();
		
		return base.Enter ();
	}

	public override void Exit()
	{
		mEntity.Stop();
		// Result is pushed from Exit, so any exit from Playing leads to the result state.
		mParentISM.Push("Result");

		base.Exit ();
	}

	public override void Execute ()
	{

		//计时器
		mEntity._CurrentTime += Time.deltaTime;

		base.Execute ();
	}

	protected override bool IsOver()
	{
		if (mEntity._CurrentTime >= mEntity._TotalTime)
		{
			return true;
		}
		return base.IsOver ();
	}

	public override void ReInit ()
	{
		base.ReInit();
	}

	protected override void MakeISM ()
	{
		// The nested state machine is created with no states.
		mISM = new ISMStateMachine<ARFruitExercise>(GetEntity());
	}
}
