using UnityEngine;

/// <summary>
/// Each frame moves a fraction of the remaining distance, so it eases toward the target without
/// arriving exactly.
/// </summary>
public class MoveTowards : MonoBehaviour
{
    public Transform _Target;

    public float _Speed = 0.1f;

    void Start()
    {

    }

    void Update()
    {
        if (_Target != null)
        {
            // Translate uses local space by default, so world space is given because the offset is
            // world-based.
            transform.Translate((_Target.position - transform.position) * _Speed * Time.deltaTime, Space.World);
        }
    }
}
