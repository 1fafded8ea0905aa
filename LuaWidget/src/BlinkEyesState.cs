/*
 * Runs in the "Parallel1" slot and plays a "BlinkEyes" face animation at random intervals. A timer
 * built with 0.5 is advanced by frame time, and a blink fires once its TimeOutCount exceeds a
 * threshold from the integer Random.Range(1, 10), which gives 1 to 9; the timer is then reset and
 * a new threshold is drawn.
 */
using UnityEngine;
using RootMotion.FinalIK;
public class BlinkEyesState : ISMState<CharacterBehavior>
{
	private CrudeElapsedTimer timer;
	private int timeout = 1;
	public BlinkEyesState(string name, CharacterBehavior entity, ISMStateMachine<CharacterBehavior> parentISM, int priority) :
		base(name, entity, parentISM, priority, "Parallel1")
	{
	}
	public override bool Enter()
	{
		timer = new CrudeElapsedTimer(0.5f);
		timeout = Random.Range(1, 10);
		return base.Enter();
	}

	public override void Execute()
	{
		timer.Advance(Time.deltaTime);
		if (timer.TimeOutCount > timeout)
		{
			var _Current = GetEntity().ControllerBehavior.GetCurrentFaceState();
			GetEntity().ControllerBehavior.PlayFaceAction("BlinkEyes");
			timer.Reset();
			timeout = Random.Range(1, 10);
		}
		base.Execute();
	}
}
