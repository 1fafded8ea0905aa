// Stand-in for FingerGestures 3.x recognizers and finger detectors: Raise hands a host's gesture or event to its handlers.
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

public class TapRecognizer : GestureRecognizerTS<TapGesture>
{
    public TapRecognizer() { EventMessageName = "OnTap"; }
}

public class DragRecognizer : GestureRecognizerTS<DragGesture>
{
    public DragRecognizer() { EventMessageName = "OnDrag"; }
}

public class PinchRecognizer : GestureRecognizerTS<PinchGesture>
{
    public PinchRecognizer() { EventMessageName = "OnPinch"; }
}

public class SwipeRecognizer : GestureRecognizerTS<SwipeGesture>
{
    public SwipeRecognizer() { EventMessageName = "OnSwipe"; }
}

public class PointCloudRecognizer : GestureRecognizerTS<PointCloudGesture>
{
    public PointCloudRecognizer() { EventMessageName = "OnCustomGesture"; }
}

/// <summary>A detector of single-finger events of type T: Raise fires OnFingerEvent and sends EventMessageName.</summary>
public abstract class FingerEventDetector<T> : FGComponent where T : FingerEvent
{
    public delegate void FingerEventHandler(T e);

    public event FingerEventHandler OnFingerEvent;

    public void Raise(T e)
    {
        if (OnFingerEvent != null) OnFingerEvent(e);
        Send(e, e.Selection);
    }
}

public class FingerDownDetector : FingerEventDetector<FingerDownEvent>
{
    public FingerDownDetector() { EventMessageName = "OnFingerDown"; }
}

public class FingerUpDetector : FingerEventDetector<FingerUpEvent>
{
    public FingerUpDetector() { EventMessageName = "OnFingerUp"; }
}

public class FingerMotionDetector : FingerEventDetector<FingerMotionEvent>
{
    public FingerMotionDetector() { EventMessageName = "OnFingerMove"; }
}
