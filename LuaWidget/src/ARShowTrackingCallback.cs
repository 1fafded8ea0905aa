/*
 * Applies the file path from an instant-tracking event as the tracking configuration, when the
 * path is not empty.
 */
using UnityEngine;

using metaio;

public class ARShowTrackingCallback : metaioCallback
{
	protected override void onInstantTrackingEvent(string filepath)
	{
		if (filepath.Length > 0)
		{
			int ret = MetaioSDKUnity.setTrackingConfiguration(filepath, 1);
		}
	}
}
