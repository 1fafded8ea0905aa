// Stand-in for the metaio AR SDK for Unity (namespace metaio; its components in the global namespace): no camera and no tracking here; callbacks and trackers report only what a host feeds them.
using System.Collections.Generic;
using UnityEngine;

namespace metaio
{
    public enum CameraType { RenderingMono }

    public enum TrackingState { NotTracking, Tracking, Lost, Found }

    /// <summary>One coordinate system's tracking result.</summary>
    public class TrackingValues
    {
        public TrackingState state;
        public Vector3 translation;
        public Quaternion rotation;
    }

    /// <summary>The SDK's native functions. Without the native SDK nothing is created, loaded or started.</summary>
    public static class MetaioSDKUnity
    {
        /// <summary>Returns non-zero: no SDK instance could be created.</summary>
        public static int createMetaioSDKUnity(string signature) { return -1; }

        /// <summary>Returns 0: no configuration was loaded.</summary>
        public static int setTrackingConfiguration(string trackingConfig, int readFromFile) { return 0; }

        /// <summary>Returns 0: no configuration was loaded.</summary>
        public static int setTrackingConfigurationFromAssets(string trackingConfig) { return 0; }

        public static void startInstantTracking(string trackingConfig, string outFile) { }

        public static void startCamera(int index) { }

        public static void stopCamera() { }

        public static void updateScreenOrientation(ScreenOrientation orientation) { }
    }
}

/// <summary>The SDK component of the AR scene.</summary>
public class metaioSDK : MonoBehaviour
{
    public int cameraFacing;
    public string applicationSignature = "";

    public string parseApplicationSignature() { return applicationSignature; }

    public void ResetTrackingConfiguration(string trackingConfig) { }

    public void Close() { }
}

/// <summary>A camera of the AR rig.</summary>
public class metaioCamera : MonoBehaviour
{
    public metaio.CameraType cameraType = metaio.CameraType.RenderingMono;
}

/// <summary>A tracked coordinate system; ARTrackerEvent reports it found or lost when a host calls Raise.</summary>
public class metaioTracker : MonoBehaviour
{
    public delegate void ARTrackerDelegate(int cosID, bool found);

    public int cosID = 1;

    public event ARTrackerDelegate ARTrackerEvent;

    public void Raise(bool found)
    {
        if (ARTrackerEvent != null) ARTrackerEvent(cosID, found);
    }
}

/// <summary>Receives the SDK's tracking events; a host delivers them with the Raise methods.</summary>
public class metaioCallback : MonoBehaviour
{
    protected virtual void onTrackingEvent(List<metaio.TrackingValues> trackingValues) { }

    protected virtual void onInstantTrackingEvent(string filepath) { }

    public void RaiseTrackingEvent(List<metaio.TrackingValues> trackingValues) { onTrackingEvent(trackingValues); }

    public void RaiseInstantTrackingEvent(string filepath) { onInstantTrackingEvent(filepath); }
}
