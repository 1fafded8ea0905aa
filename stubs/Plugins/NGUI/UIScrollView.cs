// Stand-in for NGUI's UIScrollView and UICenterOnChild: drag notifications, reset of the position, centring on the nearest child (at start and again each time it is enabled).
using UnityEngine;

/// <summary>A draggable panel: Press reports drag start and end; ResetPosition puts it back where it started.</summary>
public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();

    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onMomentumMove;
    public OnDragNotification onStoppedMoving;

    Vector3 mStartPosition;
    Vector3 mMomentum = Vector3.zero;
    bool mPressed;

    void Awake()
    {
        mStartPosition = transform.localPosition;
    }

    public Vector3 GetMomentum()
    {
        return mMomentum;
    }

    public void ResetPosition()
    {
        transform.localPosition = mStartPosition;
    }

    public void Press(bool pressed)
    {
        if (pressed == mPressed) return;
        mPressed = pressed;
        if (pressed)
        {
            if (onDragStarted != null) onDragStarted();
            return;
        }
        if (onDragFinished != null) onDragFinished();
        if (onStoppedMoving != null) onStoppedMoving();
    }
}

/// <summary>Moves its children so the active child nearest the panel's centre sits on it.</summary>
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public delegate void OnFinished();

    public OnCenterCallback onCenter;
    public OnFinished onFinished;

    GameObject mCenteredObject;

    public GameObject centeredObject { get { return mCenteredObject; } }

    bool mStarted;

    void Start()
    {
        mStarted = true;
        Recenter();
    }

    void OnEnable()
    {
        if (mStarted) Recenter();
    }

    public void Recenter()
    {
        UIPanel panel = GetComponentInParent<UIPanel>();
        Vector3 center = panel != null ? panel.transform.position : Vector3.zero;
        Transform closest = null;
        float min = float.MaxValue;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeInHierarchy) continue;
            float d = (t.position - center).sqrMagnitude;
            if (d < min)
            {
                min = d;
                closest = t;
            }
        }
        if (closest == null) return;
        transform.position += center - closest.position;
        mCenteredObject = closest.gameObject;
        if (onCenter != null) onCenter(mCenteredObject);
        if (onFinished != null) onFinished();
    }
}
