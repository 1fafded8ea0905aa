// Stand-in for NGUI's UICamera, UIFollowTarget and NGUITools: event mask, screen-following widgets, screen size, AddChild.
using UnityEngine;

/// <summary>The camera that sends NGUI events; only objects on the mask's layers receive them.</summary>
public class UICamera : MonoBehaviour
{
    public LayerMask eventReceiverMask = -1;
}

/// <summary>Keeps its object on the screen point where the game camera sees the target.</summary>
public class UIFollowTarget : MonoBehaviour
{
    public Transform target;
    public Camera gameCamera;
    public Camera uiCamera;

    public void SetTargetAndCamera(Transform t, Camera game, Camera ui)
    {
        target = t;
        gameCamera = game;
        uiCamera = ui;
    }

    void Update()
    {
        if (target == null || gameCamera == null || uiCamera == null) return;
        Vector3 screen = gameCamera.WorldToScreenPoint(target.position);
        transform.position = uiCamera.ScreenToWorldPoint(screen);
        Vector3 local = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(local.x), Mathf.Round(local.y), 0f);
    }
}

/// <summary>NGUI helper functions.</summary>
public static class NGUITools
{
    public static Vector2 screenSize { get { return new Vector2(Screen.width, Screen.height); } }

    /// <summary>Instantiates the prefab (or makes an empty object) as a child of parent, on parent's layer, at the parent's origin.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = prefab != null ? Object.Instantiate(prefab) : new GameObject();
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }
}
