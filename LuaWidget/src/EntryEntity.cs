/*
 * Eases the object back to its rest rotation each frame and publishes its Euler angles, which
 * GameEntryUI.OnDrag uses to stop tilting past 15 degrees.
 */
using UnityEngine;

//对象旋转
public class EntryEntity : MonoBehaviour
{
	GameObject touchObject;//target object

    [HideInInspector]
    public float xAngle;
    [HideInInspector]
    public float yAngle;

    float smooth = 2.0f;

    void Update()
    {
        transform.localRotation = Quaternion.Lerp(transform.localRotation, new Quaternion(0, 0, 0, 1), Time.deltaTime * smooth);

        Vector3 angle = transform.localRotation.eulerAngles;

        xAngle = angle.y;
        yAngle = angle.x;

        // Folds angles into -180..180, so 350 becomes -10.
        if (xAngle > 180)
            xAngle -= 360;
        if (yAngle > 180)
            yAngle -= 360;
    }
}
