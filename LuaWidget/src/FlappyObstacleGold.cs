/*
 * Spinning obstacle that turns about its up axis at 20 degrees per second. After any collision is
 * handled by the base, it destroys itself on the next Update, and it skips pass-by scoring.
 */
using UnityEngine;

public class FlappyObstacleGold : FlappyObstacleBase
{
    Vector3 _Axis;
    bool _bOver = false;
    float _Speed = 20;
    protected override void Start()
    {
        _Axis = Vector3.up;
        base.Start();
    }

    protected override void Update()
    {
        transform.Rotate(_Axis, Time.deltaTime * _Speed);
        if(_bOver)
        {
            DestroyImmediate(gameObject);
        }
    }

    protected override void OnCollisionEnter(Collision col)
    {
        base.OnCollisionEnter(col);
        _bOver = true;
    }
}
