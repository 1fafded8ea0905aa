using UnityEngine;

/// <summary>
/// Turns the camera with the device gyroscope and moves it forward at the set speed; Pick casts the
/// view ray through the named layers.
/// </summary>
public class GyroscopeCameraController : MonoBehaviour
{
    private float _MoveSpeed = 0;

    void Start()
    {
        Input.gyro.enabled = true;
    }

    void Update()
    {
        // The gyroscope attitude is right-handed with z up; this turns it into Unity's camera space.
        Quaternion q = Input.gyro.attitude;
        transform.localRotation = Quaternion.Euler(90f, 0f, 0f) * new Quaternion(q.x, q.y, -q.z, -q.w);
        transform.position += transform.forward * _MoveSpeed * Time.deltaTime;
    }

    public void SetMoveSpeed(float speed)
    {
        _MoveSpeed = speed;
    }

    public bool Pick(out RaycastHit hit, string[] layerNames)
    {
        return Physics.Raycast(transform.position, transform.forward, out hit, Mathf.Infinity, LayerMask.GetMask(layerNames));
    }
}
