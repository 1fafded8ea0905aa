using UnityEngine;

/// <summary>
/// Base of frames, items and item collections. While enabled it gets OnDoUpdate for every runtime
/// data change, as UIBase does for screens; subclasses that override OnEnable or OnDisable must
/// call the base method.
/// </summary>
public class UIUpdateBase : MonoBehaviour
{
    protected virtual void OnEnable()
    {
        MonoSingleton<RuntimeDataManager>.Instance.AddUpdateEvent(OnDoUpdate);
    }

    protected virtual void OnDisable()
    {
        MonoSingleton<RuntimeDataManager>.Instance.RemoveUpdateEvent(OnDoUpdate);
    }

    protected virtual void OnDoUpdate(RuntimeDataBase basedata)
    {
    }

    /// <summary>
    /// The first T below this object, inactive ones included, skipping any on this object itself.
    /// </summary>
    public T GetFirstComponentInChildren<T>() where T : Component
    {
        foreach (T c in GetComponentsInChildren<T>(true))
        {
            if (c.gameObject != gameObject)
            {
                return c;
            }
        }
        return null;
    }

    /// <summary>
    /// Parents child under parent with a zero local position and rotation and a unit scale, and shows it.
    /// </summary>
    public void SetTransformZero(GameObject child, GameObject parent)
    {
        parent.transform.ChangeTransformParentZero(child.transform);
    }

    public void SetLabel(UILabel label, string text)
    {
        if (label != null)
            label.text = text;
    }

    public void SetSprite(UISprite sprite, string name)
    {
        if (sprite != null)
            sprite.spriteName = name;
    }
}
