/*
 * Tweens this object's local position, rotation and scale between From and To values over _TTime.
 * Play reloads those values from the optional reference transforms, sets the direction and
 * callback, and starts playing. Update interpolates by curTime / _TTime and calls Stop once time
 * runs out, which fires the callback.
 */
using UnityEngine;

public class UIAnimation : MonoBehaviour
{

    public Transform _TransformFrom;
    public Transform _TransformTarget;

    public bool _IsReverse;

    public Vector3 _FromPosition = Vector3.zero;
    public Vector3 _ToPosition = Vector3.zero;

    public Vector3 _FromEuler = Vector3.zero;
    public Vector3 _ToEuler = Vector3.zero;

    public Vector3 _FromScale = Vector3.one;
    public Vector3 _ToScale = Vector3.one;

    public float _TTime = 1;

    private bool _bPlaying = false;

    private float curTime = 0;

    public delegate void OnAnimationEnd();
    public OnAnimationEnd _EndCallback;

    // Use this for initialization
    void Start()
    {
        ResetTarget();
    }

    /// <summary>
    /// A null reference transform keeps the serialized values for that end; curTime is reset so a
    /// new run starts from zero.
    /// </summary>
    public void ResetTarget()
    {
        if (_TransformTarget != null)
        {
            _ToPosition = _TransformTarget.localPosition;
            _ToEuler = _TransformTarget.localRotation.eulerAngles;
            _ToScale = _TransformTarget.localScale;
        }
        if (_TransformFrom != null)
        {
            _FromPosition = _TransformFrom.localPosition;
            _FromEuler = _TransformFrom.localRotation.eulerAngles;
            _FromScale = _TransformFrom.localScale;
        }
        curTime = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Time keeps advancing while idle, but Play resets it through ResetTarget before the run.
        curTime += Time.deltaTime;
        if (_bPlaying)
        {
            if (_IsReverse)
            {
                // Reverse runs from To back to From. With _TTime 2, after 0.5 s the factor is
                // 0.25. Both Lerp calls clamp the factor, so the overshooting last frame lands
                // exactly on the end value.
                transform.localPosition = Vector3.Lerp(_ToPosition, _FromPosition, curTime / _TTime);
                transform.localRotation = Quaternion.Lerp(Quaternion.Euler(_ToEuler), Quaternion.Euler(_FromEuler), curTime / _TTime);
                transform.localScale = Vector3.Lerp(_ToScale, _FromScale, curTime / _TTime);
            }
            else
            {
                transform.localPosition = Vector3.Lerp(_FromPosition, _ToPosition, curTime / _TTime);
                transform.localRotation = Quaternion.Lerp(Quaternion.Euler(_FromEuler), Quaternion.Euler(_ToEuler), curTime / _TTime);
                transform.localScale = Vector3.Lerp(_FromScale, _ToScale, curTime / _TTime);
            }
            if (curTime >= _TTime)
            {
                Stop();
            }
        }
    }

    public void Play(bool reverse, OnAnimationEnd cb)
    {
        ResetTarget();
        _EndCallback = cb;
        _IsReverse = reverse;
        _bPlaying = true;
    }

    /// <summary>
    /// curTime is cleared after the callback, so a Play started inside the callback still begins at
    /// zero.
    /// </summary>
    public void Stop()
    {
        _bPlaying = false;
        if (_EndCallback != null)
            _EndCallback.Invoke();
        curTime = 0;
    }
}
