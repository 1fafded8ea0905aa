/*
 * Base list entry that holds one data object and one click callback, binds its button to
 * OnClickItem at Start, and reports clicks and drags to the owning UIItemCollection. Fill can run
 * before or after Start, because the callback and data are read only when a click or a data query
 * happens. The collection sets _Collection when it adopts or creates the item; without it, clicks
 * still reach the callback but no selection is recorded and drags go nowhere.
 */
using UnityEngine;

public class UIItemBase : UIUpdateBase {

    public delegate void ItemClickDelegate(UIItemBase item);
    private ItemClickDelegate _ClickCallback;
    private object _Data;

    public UIButton _Button;
    [HideInInspector]
    public UIItemCollection _Collection;

    protected virtual void Start ()
    {
        if (_Button == null)
        {
            _Button = GetComponentInChildren<UIButton>();
        }
        SetOnClickCallback();
	}

    protected virtual void Update ()
    {
	}

    public virtual void Fill(object data, ItemClickDelegate cb = null)
    {
        _Data = data;
        _ClickCallback = cb;
    }

    public void EnableEvent(bool b)
    {
        // Only active colliders below the item, including its own, are toggled; UIScrollList3D
        // uses this so that only the centred item takes input.
        Collider[] cols = GetComponentsInChildren<Collider>();
        foreach (var col in cols)
        {
            col.enabled = b;
        }
    }

    private void SetOnClickCallback()
    {
        if (_Button)
        {            
            // The handler is bound by method name, and its single parameter gets the data held at
            // Start time, but OnClickItem reads the stored fields rather than that argument.
            EventDelegate ed = new EventDelegate(this, "OnClickItem");
            ed.parameters[0].value = _Data;
            // Clearing first makes this item's handler the only one on the button.
            _Button.onClick.Clear();
            _Button.onClick.Add(ed);
        }
    }

    public void OnClickItem(object data)
    {      
        // The selection is recorded before the callback runs, so the callback can already read it
        // through GetSelectItem.
        if (_Collection != null)
            _Collection._CurrentSelect = this;

        if (_ClickCallback != null)
            _ClickCallback(this);
    }

    public void OnDrag(Vector2 delta)
    {
        if (_Collection != null)
        {
            _Collection.Drag(delta);
        }
    }

    public object GetData()
    {
        return _Data;
    }

    public void SetData(object data)
    {
        _Data = data;
    }

    public void SetLabel(UILabel label, string text)
    {
        if (label != null)
            label.text = text;
    }

    public void SetLabelColor(UILabel label, Color color)
    {
        if (label != null)
            label.color = color;
    }

    public void SetSprite(UISprite sprite, string name)
    {
        if (sprite != null)
            sprite.spriteName = name;
    }

}
