/*
 * Obstacle that turns itself after base placement by a random whole angle from 0 to 359 about
 * _Axis. That axis is random when _IsRandom is set, and the empty Update skips pass-by scoring.
 */
using UnityEngine;

public class FlappyObstacleBucket : FlappyObstacleBase
{
    public Vector3 _Axis;
    public bool _IsRandom;
    protected override void Start()
    {
        base.Start();
        if(_IsRandom)
        {
            _Axis = Random.insideUnitSphere;
        }
        float xAngle = Random.Range(0, 360);
        transform.Rotate(_Axis, xAngle);
    }

    protected override void Update()
    {
    }
}
