// Stand-in for NGUI's UIPanel and UIRoot: the panel's view size and the root's virtual height.
using UnityEngine;

/// <summary>A group of widgets drawn together; its view is the screen in the root's virtual pixels.</summary>
public class UIPanel : UIRect
{
    public float width { get { return height * Screen.width / Mathf.Max(1, Screen.height); } }

    public float height
    {
        get
        {
            UIRoot root = GetComponentInParent<UIRoot>();
            return root != null ? root.activeHeight : Screen.height;
        }
    }

    public void SetDirty() { }
}

/// <summary>Top of an NGUI hierarchy, scaled to a fixed virtual height.</summary>
public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;

    public int activeHeight { get { return manualHeight; } }
}
