/*
 * Instant tracking mode. It resets the tracking configuration with an empty string, removes the
 * loading screen at once, and starts 2D instant tracking when asked.
 */
using UnityEngine;
using AllStarLib;
using AllStarProto;
using metaio;

public class ARInstantExercise : ARExerciseBase 
{
    public override string GetSelfName() { return "arinstant"; }

	protected override void ResetTrackingConfig()
	{
		mSDK.ResetTrackingConfiguration(string.Empty);
		GameStateController.Instance.RemoveLoadingRoot();
	}

	public void SetInstantImage()
	{
		Set2Instant2D();
	}
}
