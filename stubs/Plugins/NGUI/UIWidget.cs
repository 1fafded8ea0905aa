// Stand-in for NGUI's UIRect, UIWidget, UILabel, UISprite and UITexture: anchors and widget state that callers read back.
using UnityEngine;

/// <summary>Base of NGUI widgets and panels: the four anchors.</summary>
public abstract class UIRect : MonoBehaviour
{
    /// <summary>One side's anchor: a target and an offset from it.</summary>
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;

        public void SetHorizontal(Transform parent, float localPos)
        {
            Vector3 pos = parent != null ? parent.InverseTransformPoint(target.position) : target.position;
            relative = 0f;
            absolute = Mathf.FloorToInt(localPos - pos.x + 0.5f);
        }

        public void SetVertical(Transform parent, float localPos)
        {
            Vector3 pos = parent != null ? parent.InverseTransformPoint(target.position) : target.position;
            relative = 0f;
            absolute = Mathf.FloorToInt(localPos - pos.y + 0.5f);
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint();
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint();

    /// <summary>Anchors are kept as values only; nothing is laid out from them.</summary>
    public void ResetAnchors() { }
}

/// <summary>A drawn NGUI element: colour, depth and size in virtual pixels.</summary>
public class UIWidget : UIRect
{
    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }

    /// <summary>Fits the object's box collider to the widget's size.</summary>
    public void ResizeCollider()
    {
        BoxCollider box = GetComponent<BoxCollider>();
        if (box != null) box.size = new Vector3(width, height, box.size.z);
    }
}

/// <summary>A text widget.</summary>
public class UILabel : UIWidget
{
    public string text = "";
}

/// <summary>A widget drawing one sprite of an atlas.</summary>
public class UISprite : UIWidget
{
    public string spriteName;
}

/// <summary>A widget drawing a texture.</summary>
public class UITexture : UIWidget
{
    public Texture mainTexture;
}
