/*
 * Eases a transform toward a destination. MoveToDest faces it sideways and sets the time budget,
 * and Update lerps each frame until it is within 0.1. Vector3.zero marks no destination, as set by
 * StopMove.
 */
using UnityEngine;

public class MagicTouchRun : MonoBehaviour
{
    Vector3 _DestPoint;
    float totalTime;
    float curTime;

    bool canUpdate = true;

    float speed = 0.25f;
    public void MoveToDest(Vector3 dest)
    {
        _DestPoint = dest;
        if (transform.position.x >= 0)
        {
            transform.rotation = Quaternion.Euler(0, 90, 0);
        }
        else {
            transform.rotation = Quaternion.Euler(0, -90, 0);
        }
        // At speed 0.25, a 30-unit trip gives totalTime 120.
        totalTime = Vector3.Distance(_DestPoint, transform.position) / speed;
        StartMove();
    }
    public void StartMove()
    {
        canUpdate = true;
        curTime = 0;
    }
    public void StopMove()
    {
        _DestPoint = Vector3.zero;
        canUpdate = false;
        curTime = 0;
    }
    public bool IsNearDest()
    {
        if (Vector3.Distance(_DestPoint, transform.position) < 0.5f)
        {
            StopMove();
            return true;
        }
        return false;
    }
    void Update()
    {
        if (canUpdate && _DestPoint != Vector3.zero)
        {
            curTime += Time.deltaTime;
            // Lerp from the current position with t = curTime / totalTime moves a growing share of
            // what remains; t reaches 1, and so the destination, at totalTime.
            transform.position = Vector3.Lerp(transform.position, _DestPoint, curTime / totalTime);
        }
        if (Vector3.Distance(_DestPoint, transform.position) < 0.1f)
        {
            StopMove();
        }
    }
}
