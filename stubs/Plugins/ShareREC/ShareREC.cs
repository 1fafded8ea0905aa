// Stand-in for the ShareREC screen-recording plugin: no recorder here; a recording never starts, ends at once and leaves no video.
using UnityEngine;

/// <summary>Base of the platform recorders.</summary>
public abstract class RecBase : MonoBehaviour
{
    public delegate void OnRecorderStopped();

    public bool isRec;

    public OnRecorderStopped OnRecorderStoppedEvent;

    /// <summary>Nothing is recorded: isRec stays false.</summary>
    public void BeginRec() { }

    /// <summary>Reports the (empty) recording as stopped.</summary>
    public void EndRec()
    {
        isRec = false;
        if (OnRecorderStoppedEvent != null) OnRecorderStoppedEvent();
    }

    /// <summary>There is no video to save.</summary>
    public bool SaveToLocal() { return false; }

    public string GetLastVideoPath() { return null; }

    public void CleanCache() { }
}

/// <summary>The Android recorder.</summary>
public class ShareREC_android : RecBase { }
