/*
 * Obstacle that keeps the base pass-by scoring and moves forward along its own Z axis at _Speed
 * units per second.
 */
using UnityEngine;

public class FlappyObstacleShark : FlappyObstacleBase
{
    public float _Speed = 10;
    protected override void Start()
    {
        base.Start();
    }

    protected override void Update()
    {
        base.Update();
        transform.Translate(new Vector3(0, 0, Time.deltaTime * _Speed));
    }

    protected override void OnCollisionEnter(Collision col)
    {
        base.OnCollisionEnter(col);
    }
}
