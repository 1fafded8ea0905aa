// Stand-in for Camera Path Animator 3.x: a path of control points and orientations, and an animator that seeks an object along it.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A point of the path.</summary>
public class CameraPathControlPoint
{
    public Vector3 worldPosition;
}

/// <summary>A rotation held at a point of the path.</summary>
public class CameraPathOrientation
{
    public Quaternion rotation = Quaternion.identity;
}

/// <summary>The path's orientations, one per point.</summary>
public class CameraPathOrientationList : List<CameraPathOrientation> { }

/// <summary>A path through control points, each with an orientation.</summary>
public class CameraPath : MonoBehaviour
{
    public List<CameraPathControlPoint> points = new List<CameraPathControlPoint>();
    public CameraPathOrientationList orientationList = new CameraPathOrientationList();

    public int numberOfPoints { get { return points.Count; } }

    public CameraPathControlPoint GetPoint(int index)
    {
        return points[index];
    }
}

/// <summary>Moves animationObject along cameraPath; Seek places it at a 0..1 share of the path, point to point.</summary>
public class CameraPathAnimator : MonoBehaviour
{
    public enum animationModes { once, loop, reverse, reverseLoop, pingPong, still }

    public CameraPath cameraPath;
    public Transform animationObject;
    public animationModes animationMode = animationModes.once;

    float mPercentage;

    public float percentage { get { return mPercentage; } }

    public void Stop() { }

    public void Seek(float value)
    {
        mPercentage = Mathf.Clamp01(value);
        if (cameraPath == null || animationObject == null || cameraPath.numberOfPoints == 0) return;
        float at = mPercentage * (cameraPath.numberOfPoints - 1);
        int i = Mathf.Min(Mathf.FloorToInt(at), cameraPath.numberOfPoints - 1);
        int j = Mathf.Min(i + 1, cameraPath.numberOfPoints - 1);
        animationObject.position = Vector3.Lerp(cameraPath.GetPoint(i).worldPosition, cameraPath.GetPoint(j).worldPosition, at - i);
    }
}
