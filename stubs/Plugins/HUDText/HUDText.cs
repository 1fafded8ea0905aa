// Stand-in for the HUD Text add-on of NGUI: each Add shows a label under the object for its stay time.
using UnityEngine;

/// <summary>Floating text: each entry is a child UILabel destroyed after its stay time.</summary>
public class HUDText : MonoBehaviour
{
    public void Add(object obj, Color c, float stayDuration)
    {
        GameObject go = new GameObject(obj.ToString());
        go.layer = gameObject.layer;
        go.transform.parent = transform;
        UILabel label = go.AddComponent<UILabel>();
        label.text = obj.ToString();
        label.color = c;
        Destroy(go, stayDuration);
    }
}
