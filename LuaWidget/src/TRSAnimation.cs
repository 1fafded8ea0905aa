/*
 * Eases this transform toward a pose each frame and snaps onto it once close enough. The two poses
 * come from _TransformFrom and _TransformTarget, or from SetStartTransform and SetEndTransform.
 * ResetTarget copies them into the From and To fields, swapping roles when _IsReverse is set. Play
 * snaps to the starting pose, Update lerps toward the other pose, and Stop snaps to the end and
 * calls the end callback.
 */
using UnityEngine;

public class TRSAnimation : UnityEngine.MonoBehaviour
{
    public delegate void OnAnimationEnd();

    public Transform _TransformTarget;
    public Transform _TransformFrom;
    public bool _IsReverse;

    public Vector3 _FromPosition = Vector3.zero;
    public Vector3 _ToPosition = Vector3.zero;
    public float _TSpeed = 1f;

    public Vector3 _FromEuler = Vector3.zero;
    public Vector3 _ToEuler = Vector3.zero;
    public float _RSpeed = 1f;

    public Vector3 _FromScale = Vector3.one;
    public Vector3 _ToScale = Vector3.one;
    public float _SSpeed = 1f;

    bool _bPlaying;
    public OnAnimationEnd _EndCallback = null;

    /// <summary>
    /// Closeness threshold in local units: 0.01 divided by the x of the lossy scale. At scale 0.5
    /// this gives 0.02, so the stopping distance stays near 0.01 in world units.
    /// </summary>
    float endCondition;

    float endconditionPoint = 0.01f;

	// Use this for initialization
	void Start ()
    {
        ResetTarget();
    }

    public void ResetTarget()
    {
        endCondition = endconditionPoint / this.transform.lossyScale.x;
        if( _TransformTarget != null )
        {
            // 反向的话,Target作为From，表现的是回弹效果,目前默认配置存储
            if( _IsReverse )
            {
                _FromPosition   = _TransformTarget.localPosition;
                _FromEuler      = _TransformTarget.localRotation.eulerAngles;
                _FromScale      = _TransformTarget.localScale;
            }
            else
            {
                _ToPosition   = _TransformTarget.localPosition;
                _ToEuler      = _TransformTarget.localRotation.eulerAngles;
                _ToScale      = _TransformTarget.localScale;
            }
        }

        if( _TransformFrom != null )
        {
            // 反向的话,From作为To
            if( _IsReverse )
            {
                _ToPosition   = _TransformFrom.localPosition;
                _ToEuler      = _TransformFrom.localRotation.eulerAngles;
                _ToScale      = _TransformFrom.localScale;
            }
            else
            {
                _FromPosition   = _TransformFrom.localPosition;
                _FromEuler      = _TransformFrom.localRotation.eulerAngles;
                _FromScale      = _TransformFrom.localScale;
            }
        }
    }

    /// <summary>
    /// 设置最终变换，没有目标变换体的情况下执行这个
    /// </summary>
    public void SetEndTransform(Vector3 t,Vector3 r,Vector3 s)
    {
        if( !_IsReverse )
        {
            _ToPosition = t;
            _ToEuler = r;
            _ToScale = s;

            // Clearing the target stops a later ResetTarget, such as the one in Play, from
            // overwriting these values.
            _TransformTarget = null;
        }
        else
        {
            _FromPosition = t;
            _FromEuler = r;
            _FromScale = s;

            _TransformTarget = null;
        }
    }

    public void SetStartTransform(Vector3 t, Vector3 r, Vector3 s)
    {
        if (!_IsReverse)
        {
            _FromPosition = t;
            _FromEuler = r;
            _FromScale = s;

            // Clearing _TransformFrom likewise stops ResetTarget from overwriting these values.
            _TransformFrom = null;
        }
        else
        {
            _ToPosition = t;
            _ToEuler = r;
            _ToScale = s;

            _TransformFrom = null;
        }
    }

	// Update is called once per frame
	void Update ()
    {
	    if( _bPlaying )
        {
            if( _IsReverse )
            {
                // A lerp factor of deltaTime × speed closes that fraction of the remaining gap
                // each frame; speed 5 at 0.02 s moves 10% closer. The motion slows near the end
                // and never quite arrives, which is why a threshold ends it.
                this.transform.localPosition    = Vector3.Lerp( this.transform.localPosition, _FromPosition, Time.deltaTime * _TSpeed );
                this.transform.localRotation    = Quaternion.Lerp( this.transform.localRotation, Quaternion.Euler(_FromEuler), Time.deltaTime * _RSpeed );
                this.transform.localScale       = Vector3.Lerp( this.transform.localScale, _FromScale, Time.deltaTime * _SSpeed );

                // Rotation counts as close when |dot| > 1 - endCondition. The absolute value
                // accepts both q and -q, which are the same rotation.
                if( Vector3.Distance(this.transform.localPosition, _FromPosition) < endCondition &&
                    Mathf.Abs(Quaternion.Dot(this.transform.localRotation, Quaternion.Euler(_FromEuler))) > 1 - endCondition &&
                    Vector3.Distance(this.transform.localScale, _FromScale) < endCondition
                    )
                {
                    Stop();
                }
            }
            else
            {
                this.transform.localPosition = Vector3.Lerp( this.transform.localPosition, _ToPosition, Time.deltaTime * _TSpeed );
                this.transform.localRotation = Quaternion.Lerp( this.transform.localRotation, Quaternion.Euler(_ToEuler), Time.deltaTime * _RSpeed );
                this.transform.localScale    = Vector3.Lerp( this.transform.localScale, _ToScale, Time.deltaTime * _SSpeed );

                if( Vector3.Distance(this.transform.localPosition, _ToPosition) < endCondition &&
                    Mathf.Abs(Quaternion.Dot(this.transform.localRotation, Quaternion.Euler(_ToEuler))) > 1 - endCondition &&
                    Vector3.Distance(this.transform.localScale, _ToScale) < endCondition
                    )
                {
                    Stop();
                }
            }
        }
	}

    public void Play(bool reverse, OnAnimationEnd cb)
    {
        // ResetTarget reads the new _IsReverse, so the poses are assigned for the requested
        // direction.
        _IsReverse      = reverse;
        ResetTarget();
        _EndCallback    = cb;
        _bPlaying       = true;
        // In reverse the animation starts from the To pose and heads to From; forward runs the
        // opposite way.
        if( _IsReverse )
        {
            SetTail();
        }
        else
        {
            SetHead();
        }
    }

    public void Stop()
    {
        _bPlaying = false;
        // Snaps exactly onto the pose the lerp was approaching, then calls the callback, which
        // stays set until Play replaces it.
        if( _IsReverse )
        {
            SetHead();
        }
        else
        {
            SetTail();
        }

        if( _EndCallback != null )
        {
            _EndCallback();
        }
    }

    public void SetHead()
    {
        this.transform.localPosition    = _FromPosition;
        this.transform.localRotation    = Quaternion.Euler(_FromEuler);
        this.transform.localScale       = _FromScale;
    }

    public void SetTail()
    {
        this.transform.localPosition    = _ToPosition;
        this.transform.localRotation    = Quaternion.Euler(_ToEuler);
        this.transform.localScale       = _ToScale;
    }

}
