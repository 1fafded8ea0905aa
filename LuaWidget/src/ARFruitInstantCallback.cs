/*
 * metaio callback for the fruit game. It loads instant-tracking output as the tracking
 * configuration, and moves the fruit generator to the pose of each tracking value in the Found or
 * Tracking state.
 */
using UnityEngine;
using metaio;

public class ARFruitInstantCallback: metaioCallback 
{
	protected override void onInstantTrackingEvent(string filepath)
	{
		Debug.Log( "onInstantTrackingEvent: " + filepath );
		GUI.enabled = false;
		// An empty path means there is nothing to load.
		if ( filepath.Length > 0 )
		{
			int result = MetaioSDKUnity.setTrackingConfiguration( filepath, 1 );
			Debug.Log( "onInstantTrackingEvent: instant tracking configuration loaded: " + result );
		}
	}

	protected override void onTrackingEvent(System.Collections.Generic.List<TrackingValues> trackingValues)
	{
		foreach (TrackingValues tv in trackingValues)
		{
			if (tv.state == TrackingState.Found || tv.state == TrackingState.Tracking)
			{
				ARFruitExercise exercise = GameStateController.Instance.GetCurrentExercise<ARFruitExercise>();
				if (exercise)
				{
					Quaternion quat = new Quaternion(tv.rotation.x, tv.rotation.y, tv.rotation.z, tv.rotation.w);
					Vector3 pos = new Vector3(tv.translation.x, tv.translation.y, tv.translation.z);
					// If one event has several active values, the pose of the last one wins.
					exercise._Generator.SetPosRot(pos, quat);
				}
			}
		}
	}
}
