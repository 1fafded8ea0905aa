// Stand-in for FingerGestures 3.x recognizers: Raise hands a host's gesture to its handlers.
using UnityEngine;

/// <summary>Base of recognizers and detectors: sends a message by name to the target (own object by default) and to the selection.</summary>
public abstract class FGComponent : MonoBehaviour
{
    public string EventMessageName;
    public GameObject EventMessageTarget;
    public bool UseSendMessage = true;

    protected void Send(object arg, GameObject selection)
    {
        if (!UseSendMessage) return;
        GameObject target = EventMessageTarget != null ? EventMessageTarget : gameObject;
        target.SendMessage(EventMessageName, arg, SendMessageOptions.DontRequireReceiver);
        if (selection != null && selection != target)
            selection.SendMessage(EventMessageName, arg, SendMessageOptions.DontRequireReceiver);
    }
}

/// <summary>Base of the gesture recognizers.</summary>
public abstract class GestureRecognizer : FGComponent { }

/// <summary>A recognizer of gestures of type T: Raise fires OnGesture and sends EventMessageName.</summary>
public abstract class GestureRecognizerTS<T> : GestureRecognizer where T : Gesture
{
    public delegate void GestureEventHandler(T gesture);

    public event GestureEventHandler OnGesture;

    public void Raise(T gesture)
    {
        gesture.Recognizer = this;
        if (OnGesture != null) OnGesture(gesture);
        Send(gesture, gesture.Selection);
    }
}

public class PointCloudRecognizer : GestureRecognizerTS<PointCloudGesture>
{
    public PointCloudRecognizer() { EventMessageName = "OnCustomGesture"; }
}
