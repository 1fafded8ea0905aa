/*
 * List item that glides toward a target local position set by StartMove. As it moves, it redraws
 * its widgets by depth so that nearer items cover farther ones.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIItemScrollList3D : UIItemBase
{
    private Vector3 TargetPosition;
    private Dictionary<UIWidget, int> DepthDic = new Dictionary<UIWidget, int>();

    private float MoveSpeed = 1f;

    protected override void Start()
    {
        // Base depths are captured once, before any movement, so each frame's offset is applied to
        // the original value and does not stack.
        var widgets = GetComponentsInChildren<UIWidget>();
        foreach (var w in widgets)
        {
            DepthDic.Add(w, w.depth);
        }
        base.Start();
    }

    protected override void Update()
    {
        if (TargetPosition != transform.localPosition)
        {
            // The step factor is deltaTime times speed; Lerp clamps it at 1, so a huge speed such
            // as float.MaxValue snaps straight to the target.
            transform.localPosition = Vector3.Lerp(transform.localPosition, TargetPosition, Time.deltaTime * MoveSpeed);
            foreach (var item in DepthDic)
            {
                // The cast truncates before scaling, so z 2 gives -20 and z 1.5 gives -10, pushing
                // farther items beneath nearer ones.
                int zOfst = (int)(-transform.localPosition.z) * 10;
                item.Key.depth = item.Value + zOfst;
            }
        }
        base.Update();
    }

    public void StartMove(Vector3 target, float speed)
    {
        MoveSpeed = speed;
        TargetPosition = target;
    }

    public bool IsMoving()
    {
        if (Vector3.Distance(TargetPosition, transform.localPosition) < 0.1f)
        {
            return false;
        }
        return true;
    }
}
