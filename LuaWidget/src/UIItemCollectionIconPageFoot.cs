/*
 * Page foot that shows one indicator object per page instead of a text label. Init rebuilds the
 * indicators as clones of a hidden prefab, laid out by the required UIGrid. SetPage switches each
 * indicator's "On" and "Off" children so that only the current page shows as on.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent (typeof(UIGrid))]
public class UIItemCollectionIconPageFoot : UIItemCollectionPageFoot
{

    private UIGrid _Grid;
    public GameObject _ItemPrefab;
    private List<GameObject> _Items = new List<GameObject>();

    void Awake ()
    {
        _Grid = GetComponent<UIGrid>();
        _ItemPrefab.SetActive(false);	
	}

    public override void Init(int total)
    {
        base.Init(total);
        RecreateItems();
    }

    public override void SetPage(int cur)
    {
        // The base is not called, so the base label text is never written here.
        _Current = cur;
        SetItem(cur);
    }

    private void RecreateItems()
    {
        // Old indicators are removed from the end first, so repeated Init calls don't stack them.
        while (_Items.Count > 0)
        {
            GameObject item = _Items[_Items.Count - 1];
            DestroyImmediate(item);
            _Items.RemoveAt(_Items.Count - 1);
        }
        for (int i = 0; i < _Total; i++)
        {
            GameObject item = Instantiate(_ItemPrefab);
            item.SetActive(true);
            item.transform.parent = transform;
            item.transform.localScale = Vector3.one;
            _Items.Add(item);
        }
        if (_Grid)
        {
            _Grid.Reposition ();
        }
    }

    private void SetCurrrentItemState(GameObject go, bool b)
    {
        Transform on = go.transform.Find("On");
        if (on != null)
            on.gameObject.SetActive(b);
        Transform off = go.transform.Find("Off");
        if (off)
            off.gameObject.SetActive(!b);
    }

    private void SetItem(int cur)
    {
        // E.g. with three indicators and cur 1, indicator 1 shows On and indicators 0 and 2 show
        // Off; a cur of -1 leaves all of them off.
        for (int i = 0; i < _Items.Count; i++)
        {
            if (i == cur)
            {
                SetCurrrentItemState(_Items[i], true);
            }
            else
            {
                SetCurrrentItemState(_Items[i], false);
            }
        }
    }
}
