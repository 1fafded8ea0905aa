/*
 * Frame with a scrolling grid. Start finds the grid, panel and item collection among its children,
 * then sizes cells and items according to the full-screen mode. Fill waits until those three are
 * found, and OnFillFinish recenters the list, sets up paging and releases any press on the scroll
 * view.
 */
using UnityEngine;
using System.Collections;

public class UIFrameWithScrollView : UIFrameBase
{

    /// <summary>
    /// Selects which grid cell sizes are stretched to the panel: none, width, height, or both.
    /// </summary>
    public enum ENUM_FULLSCREEN_MODE
    {
        EFSM_NONE = 0,
        EFSM_WIDTH = 1,
        EFSM_HEIGHT = 2,
        EFSM_BOTH = 3
    }

    protected UIGrid _Grid;
    protected UIPanel _ScrollPanel;
    protected UIItemCollection _Collection;

    public ENUM_FULLSCREEN_MODE _FullScreenMode = ENUM_FULLSCREEN_MODE.EFSM_NONE;
    


    public  override void Start()
    {
        // Takes the first match in the children, so a nested grid or panel further down is
        // ignored.
        _Grid = GetFirstComponentInChildren<UIGrid>();
        _ScrollPanel = GetFirstComponentInChildren<UIPanel>();
        _Collection = this.GetFirstComponentInChildren<UIItemCollection>();

        Resize();

    }

    // Update is called once per frame
    void Update()
    {

    }

    protected override IEnumerator Fill(object data)
    {
        // StartFill can run in the same frame as Show, before Start has found the components, so
        // subclass fills wait here until they exist.
        while (_Grid == null || _ScrollPanel == null || _Collection == null)
        {
            yield return 0;
        }


    }
  
    protected override void OnFillFinish()
    {
        if (_Collection)
        {
            UICenterOnChild child = _Collection.GetCenter();

            if (child != null)
            {
                child.Recenter();
            }

            _Collection.InitFootPage();
        }

        UIScrollView sc = GetComponentInChildren<UIScrollView>();
        if (sc != null)
        {
            sc.Press(false);
        }
    }

    /// <summary>
    /// Runs only from Start, so later panel size changes are not applied. For example, EFSM_WIDTH
    /// with a 640-wide panel makes cellWidth 640. Each grid child widget is then sized to the cell,
    /// which overrides the panel-sized step for a widget that is both an item and a grid child.
    /// </summary>
    void Resize()
    {
        if (_Grid != null)
        {
            if (_FullScreenMode == ENUM_FULLSCREEN_MODE.EFSM_WIDTH)
            {
                _Grid.cellWidth = _ScrollPanel.width;

            }
            else if (_FullScreenMode == ENUM_FULLSCREEN_MODE.EFSM_HEIGHT)
            {
                _Grid.cellHeight = _ScrollPanel.height;
            }
            else if (_FullScreenMode == ENUM_FULLSCREEN_MODE.EFSM_BOTH)
            {
                _Grid.cellWidth = _ScrollPanel.width;
                _Grid.cellHeight = _ScrollPanel.height;
            }
        }

        if (_Collection != null && _ScrollPanel != null)
        {
            foreach (UIItemBase item in _Collection._Items)
            {
                UIWidget w = item.GetComponent<UIWidget>();

                // Every collection item is stretched to the full panel size, and its collider is
                // resized to match.
                w.SetDimensions((int)_ScrollPanel.width, (int)_ScrollPanel.height);

                w.ResizeCollider();
            }
        }


        if (_Grid != null)
        {
            int childCount = _Grid.transform.childCount;

            for (int i = 0; i < childCount; i++)
            {
                Transform t = _Grid.transform.GetChild(i);

                UIWidget w = t.gameObject.GetComponent<UIWidget>();

                if (w != null)
                {
                    w.SetDimensions((int)_Grid.cellWidth, (int)_Grid.cellHeight);

                    w.ResizeCollider();
                }
            }

            _Grid.Reposition();
        }
    }
}
