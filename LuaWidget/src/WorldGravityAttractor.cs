/*
 * Applies a planet-style pull to a rigidbody and, for bodies with frozen rotation, gradually turns
 * their up axis toward the gravity direction. WorldGravityBody calls Attract once per physics
 * step.
 */
using UnityEngine;

public class WorldGravityAttractor : MonoBehaviour
{
    public bool useLocalUpVector;
    public float fauxGravity = -10;

    public void Attract(WorldGravityBody body)
    {
        Vector3 gravityUp;
        Vector3 bodyUp;
        Vector3 targetDir;
        Transform bdTrans = body.transform;

        Rigidbody rgByd = body.GetComponent<Rigidbody>();
        if (useLocalUpVector)
        {
            gravityUp = transform.up;
        }
        else
        {
            // Radial mode: up points from this attractor to the body, so the negative fauxGravity
            // times the body's mass pulls it back toward the attractor.
            gravityUp = (bdTrans.position - transform.position);
            gravityUp.Normalize();
        }

        //利用重力动力学
        rgByd.AddForce(gravityUp * fauxGravity * rgByd.mass);

        // Drag is 1 while touching something and 0.1 in the air.
        rgByd.drag = (body.grounded > 0 ? 1f : 0.1f);

        
        //将锁定坐标的人物回转正
        if (rgByd.freezeRotation)
        {
            bodyUp = bdTrans.up;
            Quaternion targetRotation = Quaternion.FromToRotation(bodyUp, gravityUp);
            targetRotation *= bdTrans.rotation;

            // Slerping 10% of the way each call turns the body gradually; about 88% of a 90°
            // mismatch is closed after 20 steps.
            bdTrans.rotation = Quaternion.Slerp(bdTrans.rotation, targetRotation, 0.1f);
            targetDir = bdTrans.forward;
        }
    }
}
