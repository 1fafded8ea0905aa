// Stand-in for FingerGestures 3.x: fingers, gestures and finger events with the values a host gives them.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Finger and swipe types of FingerGestures, and the pixel-to-centimetre conversion.</summary>
public static class FingerGestures
{
    public enum SwipeDirection { Right, Left, Up, Down }

    /// <summary>One touch: where it started, where it is and whether it is down.</summary>
    public class Finger
    {
        public Finger(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
        public bool IsDown { get; set; }
        public Vector2 StartPosition { get; set; }
        public Vector2 Position { get; set; }
        public float DistanceFromStart { get { return (Position - StartPosition).magnitude; } }
    }

    /// <summary>The fingers taking part in a gesture.</summary>
    public class FingerList : List<Finger> { }

    /// <summary>Converts a distance in pixels to centimetres on the screen.</summary>
    public static float Centimeters(this float pixels)
    {
        float dpi = Screen.dpi > 0f ? Screen.dpi : 96f;
        return pixels * 2.54f / dpi;
    }
}

public enum ContinuousGesturePhase { None, Started, Updated, Ended }

/// <summary>A recognized gesture: its fingers, position and the object under it.</summary>
public abstract class Gesture
{
    public FingerGestures.FingerList Fingers { get; set; } = new FingerGestures.FingerList();
    public Vector2 Position { get; set; }
    public GameObject Selection { get; set; }
    public GestureRecognizer Recognizer { get; set; }
}

/// <summary>A gesture that lasts over several frames.</summary>
public abstract class ContinuousGesture : Gesture
{
    public ContinuousGesturePhase Phase { get; set; }
}

public class TapGesture : Gesture
{
    public int Taps { get; set; }
}

public class DragGesture : ContinuousGesture
{
    public Vector2 DeltaMove { get; set; }
    public Vector2 TotalMove { get; set; }
    public Vector2 LastPos;
    public Vector2 LastDelta;
}

public class PinchGesture : ContinuousGesture
{
    /// <summary>Change of the gap between the two fingers, in pixels.</summary>
    public float Delta { get; set; }
}

public class SwipeGesture : Gesture
{
    public FingerGestures.SwipeDirection Direction { get; set; }
}

/// <summary>A drawn shape matched against templates.</summary>
public class PointCloudGesture : Gesture
{
    public PointCloudGestureTemplate RecognizedTemplate { get; set; }
}

/// <summary>A named shape to match.</summary>
public class PointCloudGestureTemplate
{
    public string name;
}

/// <summary>A single finger's event: the finger, its position and the object under it.</summary>
public abstract class FingerEvent
{
    public FingerGestures.Finger Finger { get; set; }
    public Vector2 Position { get; set; }
}

public class FingerDownEvent : FingerEvent { }

public class FingerUpEvent : FingerEvent { }

public class FingerMotionEvent : FingerEvent { }
