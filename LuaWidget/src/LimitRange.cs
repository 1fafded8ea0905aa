/*
 * Keeps its own transform inside a box in x and y, using marker positions read once in Awake; z is
 * left alone. Moving the markers later has no effect.
 */
using UnityEngine;

public class LimitRange : MonoBehaviour
{
    public Vector3 Left;
    public Vector3 Right;
    public Vector3 Top;
    public Vector3 Bottom;
    public Transform leftTrans;
    public Transform rightTrans;
    public Transform topTrans;
    public Transform bottomTrans;
    void Awake()
    {
        Left = leftTrans.position;
        Right = rightTrans.position;
        Top = topTrans.position;
        Bottom = bottomTrans.position;
    }
	// Update is called once per frame
	void Update () 
    {
        var pos  = this.transform.position;
        var npos = pos;
        // Example: with Left.x -3, Right.x 3 and pos.x 5, x becomes 3. If Left.x is greater than
        // Right.x, the Right check runs second and decides.
        if (pos.x < Left.x)
        {
            npos.x = Left.x;
        }

        if (pos.x > Right.x)
        {
            npos.x = Right.x;
        }

        if (pos.y > Top.y)
        {
            npos.y = Top.y;
        }
        if (pos.y < Bottom.y)
        {
            npos.y = Bottom.y;
        }
        transform.position = npos;
	}

    void OnCollisionEnter(Collision collision)
    {
        // Only the log has an effect; the contact values computed below are not stored.
        Debug.Log("OnCollisionEnter:" + collision.gameObject.name);

        ContactPoint contact = collision.contacts[0];
        Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
        Vector3 position = contact.point;
    }
}
