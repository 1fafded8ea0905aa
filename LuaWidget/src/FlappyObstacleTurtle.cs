/*
 * Obstacle that keeps base scoring and bobs up and down around the local position it has after
 * base placement.
 */
using UnityEngine;

public class FlappyObstacleTurtle : FlappyObstacleBase
{
    public float _Speed = 2;
    public float _Range = 10;
    public Vector3 _OrgLocalPosition;
    float _CurrentAng = 0;
    protected override void Start()
    {
        base.Start();
        _OrgLocalPosition = transform.localPosition;
    }

    protected override void Update()
    {
        base.Update();
        // The angle grows by _Speed degrees per frame, not per second. With a _Speed of 2, one
        // full cycle takes 180 frames and swings _Range above and below the start height.
        _CurrentAng += _Speed;
        Vector3 curLocalPos = _OrgLocalPosition;
        curLocalPos.y = Mathf.Sin(Mathf.Deg2Rad * _CurrentAng) * _Range + _OrgLocalPosition.y;
        transform.localPosition = curLocalPos;
    }

    protected virtual void OnCollisionEnter(Collision col)
    {
        base.OnCollisionEnter(col);
    }
}
