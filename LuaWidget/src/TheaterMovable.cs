/*
 * A theater whose gestures move the viewing camera. A one-finger drag orbits the camera around the
 * theater's origin, or pans it once the drag counts as a long press; both happen only while the
 * container's machine lacks the AR state. A pinch moves the camera forward or back in any state.
 * Finger down starts the long-press timer and finger up clears it.
 */
using UnityEngine;
using voxeloid.vmd;
using RootMotion.FinalIK;
using Sabresaurus.SabreCSG;
using Moments;
using TcpProto;

public class TheaterMovable : TheaterBase
{
    public float speed = 10;
    public bool IsLongPress;
    float beginTime = 0;
    float delta;

    public override void ResetPosition()
    {
        transform.localPosition = new Vector3(0, 0, 0);
    }

    void CheckIsLongPress(DragGesture gesture, Camera cam)
    {
        // A zero timer is restarted here, whether it was cleared on finger up or by the reset
        // branch below.
        if (beginTime == 0)
        {
            beginTime = Time.time;
        }

        // Example: finger down at t=1.0 and the first drag at t=1.25 gives 0.25 > 0.2, so the
        // distance is checked; 50 is under 180, which makes it a long press. Later drags skip this
        // branch while the press holds, and the branch below clears it only after the finger
        // lifts, since by then more than 0.3 has passed.
        if (Time.time - beginTime > 0.2f && !IsLongPress)//进入长按状态
        {
            float dis = gesture.Fingers[0].DistanceFromStart;
            Debug.Log(dis);

            if (dis < 180)//在按下的时候是长按状态
            {
                IsLongPress = true;
            }
            else//不是长按状态
            {
                IsLongPress = false;
            }
        }
        else if (!gesture.Fingers[0].IsDown || (Time.time - beginTime < 0.3))//在指尖离开屏幕后清除锁定
        {
            IsLongPress = false;
            beginTime = 0;
        }
    }


    void Move(DragGesture gesture, Camera cam)
    {
        bool isarstate = _ParentContainer.mISM.ContainsState("AR");

        if (!isarstate)
        {
            // Moves the camera opposite the finger, using the raw DeltaMove values as local units.
            cam.transform.Translate(new Vector3(-gesture.DeltaMove.x, -gesture.DeltaMove.y));
        }

    }

    void RotaterAround(DragGesture gesture, Camera cam)
    {
        bool isarstate = _ParentContainer.mISM.ContainsState("AR");

        if (!isarstate)
        {
            float value = Time.deltaTime * gesture.LastDelta.x * speed;
            Vector3 center = transform.TransformPoint(Vector3.zero);
            Vector3 dir = transform.TransformDirection(Vector3.up);
            // The angle is in degrees about the theater's local up axis through its origin; for
            // example, DeltaMove.x 10 at deltaTime 0.02 with speed 10 gives 2 degrees.
            cam.transform.RotateAround(center, dir, gesture.DeltaMove.x * Time.deltaTime * speed);
        }

    }

    public override void OnDrag(DragGesture gesture, Camera cam)
    {
        if (cam == null)
        {
            return;
        }

        // Drags with more than one finger are ignored.
        if (gesture.Fingers.Count > 1)
        {
            return;
        }

        CheckIsLongPress(gesture, cam);

        if (IsLongPress)
        {
            Move(gesture, cam);
        }
        else
        {
            RotaterAround(gesture, cam);
        }
    }

    public override void OnPinch(PinchGesture gesture, Camera cam)
    {
        // Example: deltaTime 0.02, pinch Delta 4 and speed 10 give 4; with a lossy x scale of 0.5
        // the camera moves 2 units along its forward axis.
        delta = Time.deltaTime * gesture.Delta * speed * 5;
        cam.transform.Translate(Vector3.forward * delta * transform.lossyScale.x);
    }

    public override void OnFingerDownDelegate(FingerDownEvent gesture, Camera cam)
    {
        base.OnFingerDownDelegate(gesture, cam);

        if (beginTime == 0)
        {
            beginTime = Time.time;
        }
    }

    public override void OnFingerUpDelegate(FingerUpEvent gesture, Camera cam)
    {
        base.OnFingerUpDelegate(gesture, cam);
        beginTime = 0;
        IsLongPress = false;
    }
}
