/*
 * Keeps the list of item views under one object and tracks which one is selected. Items are either
 * active copies of a hidden template or ones already placed below this object. Items report clicks
 * by setting _CurrentSelect and forward drags through Drag, which rebroadcasts them as an OnDrag
 * message to this object's other components, such as UIScrollList3D. When a UICenterOnChild is
 * present, each centring change updates the page foot and the selection and is then passed to an
 * outside callback. InitFootPage should be called after the items exist, since it sizes the foot
 * from the current count.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIItemCollection : UIUpdateBase
{
    [HideInInspector]
    public List<UIItemBase> _Items;
    public UIItemBase _ItemsTemplate;
    [HideInInspector]
    public UIItemBase _CurrentSelect;

    public UIItemCollectionPageFoot _PageFoot;

    protected UICenterOnChild _Center;
    private UICenterOnChild.OnCenterCallback _CenterChangeCallback;

    void Awake ()
    {
        // GetComponentsInChildren(true) also collects inactive children. If the template is a
        // child, Init skips it.
        Init();
        if (_ItemsTemplate != null)
            _ItemsTemplate.gameObject.SetActive(false);
        // The centring sits where the items are created, on this object, or below it.
        _Center = GetComponentInChildren<UICenterOnChild>(true);
        if (_Center != null)
        {
            _Center.onCenter = OnCenterChange;
        }
        if (_PageFoot == null)
        {
            _PageFoot = GetFirstComponentInChildren<UIItemCollectionPageFoot>();
        }
    }
	
	void Update ()
    {
	
	}

    void Init()
    {
        var items = GetComponentsInChildren<UIItemBase>(true);
        foreach (var item in items)
        {
            // Skipping the template keeps it out of the list and stops it being counted as a page.
            if (item == _ItemsTemplate)
                continue;
            item._Collection = this;
            _Items.Add(item);
        }
        UIGrid grid = gameObject.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
    }

    public void SetOnCenterCallback(UICenterOnChild.OnCenterCallback cb)
    {
        _CenterChangeCallback = cb;
    }

    public void InitFootPage()
    {
        if (_PageFoot != null)
        {
            _PageFoot.Init(_Items.Count);
            SetFootPage();
        }
    }

    private void SetFootPage()
    {
        if (_PageFoot != null)
        {
            if (_Center == null)
            {
                // Without centring, the foot always shows the first page.
                int cur = 0;
                int total = _Items.Count;
                _PageFoot.SetPage(cur);
            }
            else if (_Center.centeredObject)
            {
                UIItemBase centerItem = _Center.centeredObject.GetComponent<UIItemBase>();
                // The selection follows the centred object even when it has no UIItemBase; it then
                // becomes null and GetSelectItem falls back to the first item.
                _CurrentSelect = centerItem;
                if (centerItem)
                {
                    // IndexOf gives -1 for an object outside the list, and the base foot then
                    // shows 0, e.g. "0 / 4".
                    int cur = _Items.IndexOf(centerItem);
                    int total = _Items.Count;
                    _PageFoot.SetPage(cur);
                }
            }
            else
            {
                int cur = 0;
                int total = _Items.Count;
                _PageFoot.SetPage(cur);
            }
            
        }
    }

    private void OnCenterChange(GameObject centerObj)
    {
        // The foot and selection are updated before the outside callback runs, so it sees the new
        // state.
        SetFootPage();
        if (_CenterChangeCallback != null)
        {
            _CenterChangeCallback(centerObj);
        }
    }

    public UICenterOnChild GetCenter()
    {
        return _Center;
    }

    public GameObject GetCenterObject()
    {
        if (_Center != null)
            return _Center.centeredObject;
        return null;
    }

    public int GetCount()
    {
        return _Items.Count;
    }

    public void SetItems(List<UIItemBase> items)
    {
        _Items = items;
    }

    public void ClearItems()
    {
        foreach (var item in _Items)
        {
            // DestroyImmediate removes the objects at once, so child counts read right after this
            // call, as UIScrollList3D does, no longer include them.
            DestroyImmediate(item.gameObject);
        }
        _Items.Clear();
    }

    public UIItemBase GetItem(int index)
    {
        if (index >= 0 && index < _Items.Count)
            return _Items[index];
        return null;
    }

    public virtual T CreateItem<T>() where T : UIItemBase
    {
        // The template is inactive after Awake, so each copy is switched on after cloning.
        GameObject item_go = Instantiate(_ItemsTemplate.gameObject);
        item_go.SetActive(true);
        SetTransformZero(item_go, gameObject);
        T item = item_go.GetComponent<T>();
        item._Collection = this;
        _Items.Add(item);
        return item;
    }

    public virtual List<UIItemBase> CreateItems<T>(int count) where T : UIItemBase
    {
        for (int i = 0; i < count; i++)
        {
            CreateItem<T>();
        }
        // The grid is laid out once after the whole batch rather than once per item.
        UIGrid grid = gameObject.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
        return _Items;
    }


    public virtual void AddItem(UIItemBase item)
    {
        // Adopts an existing item without reparenting it or laying it out.
        item._Collection = this;
        _Items.Add(item);
    }

    public UIItemBase GetSelectItem()
    {
        // With nothing selected yet, the first item counts as selected; an empty list gives null.
        if (_CurrentSelect != null)
        {
            return _CurrentSelect;
        }
        else if (_Items.Count > 0)
        {
            return _Items[0];
        }
        return null;
    }

    public object GetSeletData()
    {
        UIItemBase item = GetSelectItem();
        if (item)
        {
            return item.GetData();
        }
        return null;
    }

    public void Drag(Vector2 delta)
    {
        // With DontRequireReceiver, a drag on an object without an OnDrag handler is silently
        // dropped.
        SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
    }

}
