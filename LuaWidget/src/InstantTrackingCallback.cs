/*
 * metaio callback that loads the file produced by instant tracking as the tracking configuration
 * and turns off Unity GUI. An empty path loads nothing.
 */
using UnityEngine;
using metaio;

public class InstantTrackingCallback : metaioCallback 
{
	protected override void onInstantTrackingEvent(string filepath)
	{
		Debug.Log( "onInstantTrackingEvent: " + filepath );
		GUI.enabled = false;
		if ( filepath.Length > 0 )
		{
			int result = MetaioSDKUnity.setTrackingConfiguration( filepath, 1 );
			Debug.Log( "onInstantTrackingEvent: instant tracking configuration loaded: " + result );
		}
	}
}
