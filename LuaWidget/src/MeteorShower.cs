/*
 * Each time the timer built from _Freq times out, spawns a meteor prefab at a random point within
 * _Radius of this object on the horizontal plane, at this object's height. It then pushes the
 * meteor with a random force of at most _Force.
 */
using UnityEngine;

public class MeteorShower : MonoBehaviour
{
    public GameObject _MeteorShowerEffectPrefab;
    public float _Freq = 2.0f;
    public float _Radius = 50.0f;
    public float _Force = 100.0f;

    CrudeElapsedTimer timer;
    // Use this for initialization
    void Start()
    {
        timer = new CrudeElapsedTimer(_Freq);
    }

    // Update is called once per frame
    void Update()
    {
        timer.Advance(Time.deltaTime);
        if (timer.TimeOutCount > 0)
        {
            timer.Reset();
            RandomGenInCircle();
        }
    }

    void RandomGenInCircle()
    {
        Vector2 circlePoint = UnityEngine.Random.insideUnitCircle * _Radius;
        Vector3 pos = new Vector3(transform.position.x + circlePoint.x, transform.position.y, transform.position.z + circlePoint.y);
        GameObject go = (GameObject)GameObject.Instantiate(_MeteorShowerEffectPrefab, pos, Quaternion.identity);
        Vector3 gravity = UnityEngine.Random.insideUnitSphere * _Force;
        // The vertical part is made zero or negative, so the push never points upward.
        gravity.y = Mathf.Abs(gravity.y) * -1.0f;
        go.GetComponent<Rigidbody>().AddForce(gravity);
    }
}
