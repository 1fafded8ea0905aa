/*
 * Moves the object toward a new target every second, with targets taken from a smooth sine and
 * cosine path around the origin.
 */
using UnityEngine;


public class Flock : MonoBehaviour
{
    //Origin Position
    public float xorigin;
    public float yorigin;
    public float zorigin;
    public float radius;

    private Vector3 _destPos;
    private Vector3 _startPos;
    private float _totalTime = 1f;
    private float _curTime = 1f;

    void Stat()
    {
        _destPos = transform.position;
    }

    void Update()
    {
        if (_curTime > _totalTime)
        {
            _curTime = 0f;
            float time = Time.time;

            _startPos = transform.position;
            // Each axis stays within radius of its origin, and the different rates keep the path
            // from repeating quickly.
            _destPos = new Vector3(xorigin + radius * Mathf.Sin(0.24f * time),
                            yorigin + radius * Mathf.Sin(0.26f * time),
                            zorigin + radius * Mathf.Cos(0.27f * time));
        }
        else
        {
            _curTime += Time.deltaTime;
            // Lerp clamps its factor at 1, and _curTime counts seconds, so each leg lasts one
            // second before a new target is chosen.
            float xPos = Mathf.Lerp(_startPos.x, _destPos.x, _curTime);
            float yPos = Mathf.Lerp(_startPos.y, _destPos.y, _curTime);
            float zPos = Mathf.Lerp(_startPos.z, _destPos.z, _curTime);
            transform.position = new Vector3(xPos, yPos, zPos);
        }

    }
}
