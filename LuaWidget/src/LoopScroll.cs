/*
 * Runs a three-page carousel over a paged star list, with the three page transforms one page width
 * apart. The page that ends up centred decides what happens next. Centring the left or right page
 * asks ARStarListFrame for the previous or next page. If the frame does not take the request, the
 * references rotate and the far page jumps three widths to the other side. Drag and momentum
 * callbacks hide the edge page at the head or tail. Each LoopStarPage creates a fixed number of
 * ARStarItem cells, fills them from star data and opens the package list on a click.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllStarProto;

public class LoopScrollManager : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Expects three pages ordered left, middle, right; Awake reads indexes 0 to 2.
    /// </summary>
    public Transform[] _Arr;
    Transform _Left;
    Transform _Right;
    Transform _Mid;

    public UIGrid       _Grid;
    public UIScrollView _ScrollView;
    public UIPanel      _ScrollPanel;
    public ARStarListFrame _ParentFrame;
    public ARPkgListFrame _PkgListFrame;

    // UI系统
    UICenterOnChild _CenterUI;
    float           _Width;
    /// <summary>
    /// _bMoving is true while a drag lasts, and _bSwitched lets OnMomentum adjust the edge pages
    /// only once per drag.
    /// </summary>
    bool            _bMoving    = false;
    bool            _bSwitched  = false;

    void Awake()
    {
        _Left = _Arr[0];
        _Mid  = _Arr[1];
        _Right= _Arr[2];
    }

    IEnumerator Start ()
    {
        // The package list stays hidden until a star item is clicked.
        _PkgListFrame.gameObject.SetActive(false);

        _ScrollView.onDragStarted += OnDragStart;
        _ScrollView.onDragFinished += OnDragEnd;
        _ScrollView.onMomentumMove += OnMomentum;
        _ScrollView.onStoppedMoving += OnMoveStop;

        // Sizes are read one frame after start, and each page is then sized to fill the whole
        // panel.
        yield return 0;
        _Grid.cellWidth         =  _ScrollPanel.width;
        _Grid.cellHeight        =  _ScrollPanel.height;

        _Width  = _Grid.cellWidth;

        // 确定位置
        Vector3 mpos = Vector3.zero;
        // Pages sit at -width, 0 and +width; an 800-wide panel puts them at -800, 0 and 800.
        Vector3 lpos = new Vector3( -_Width, 0, 0 );
        Vector3 rpos = new Vector3( +_Width, 0, 0 );

        // 左边
        _Left.gameObject.GetComponent<UIWidget>().SetDimensions( (int)_Grid.cellWidth, (int)_Grid.cellHeight );
        _Left.localPosition = lpos;
        _Left.gameObject.GetComponent<LoopStarPage>()._ParentManager = this;

        // 中间
        _Mid.gameObject.GetComponent<UIWidget>().SetDimensions( (int)_Grid.cellWidth, (int)_Grid.cellHeight );
        _Mid.localPosition = mpos;
        _Mid.gameObject.GetComponent<LoopStarPage>()._ParentManager = this;

        // 右边
        _Right.gameObject.GetComponent<UIWidget>().SetDimensions( (int)_Grid.cellWidth, (int)_Grid.cellHeight );
        _Right.localPosition = rpos;
        _Right.gameObject.GetComponent<LoopStarPage>()._ParentManager = this;

        _CenterUI = _Grid.gameObject.GetComponent<UICenterOnChild>();
        if( _CenterUI != null )
        {
            // OnCentered runs when centring finishes; without this component no paging happens.
            _CenterUI.onFinished = OnCentered;
        }

    }

    /// <summary>
    /// Clears every page to empty items and shows the side pages again, since edge handling may
    /// have hidden them.
    /// </summary>
    public void ResetAll()
    {
        LoopStarPage  page = null;

        // 左边
        page = _Left.gameObject.GetComponent<LoopStarPage>();
        page.UpdateItemsContent(null);

        page = _Right.gameObject.GetComponent<LoopStarPage>();
        page.UpdateItemsContent(null);

        page = _Mid.gameObject.GetComponent<LoopStarPage>();
        page.UpdateItemsContent(null);

        _Left.gameObject.SetActive(true);
        _Right.gameObject.SetActive(true);
    }

    void OnDestroy()
    {
        if( _CenterUI != null )
        {
            _CenterUI.onFinished = null;
        }
        // Removes the same four handlers that Start added.
        _ScrollView.onDragStarted -= OnDragStart;
        _ScrollView.onDragFinished -= OnDragEnd;
        _ScrollView.onMomentumMove -= OnMomentum;
        _ScrollView.onStoppedMoving -= OnMoveStop;
    }

    void OnMomentum()
    {
        Vector3 v = _ScrollView.GetMomentum();
        Debug.Log("OnMomentum:"+v);
        if( _bMoving && !_bSwitched )
        {
            _bSwitched = true;

            // 边缘问题
            if( v.x > 0 )
            {
                if( _ParentFrame.IsHead() )
                {
                    _Left.gameObject.SetActive(false);
                }
                else
                {
                    _Right.gameObject.SetActive(true);
                    _Left.gameObject.SetActive(true);
                }
            }
            else if( v.x < 0 )
            {
                if( _ParentFrame.IsTail() )
                {
                    _Right.gameObject.SetActive(false);
                }
                else
                {
                    _Right.gameObject.SetActive(true);
                    _Left.gameObject.SetActive(true);
                }
            }
        }
    }

    void OnDragStart()
    {
        Debug.Log("OnDragStart:" + _ScrollView.GetMomentum() );
        _bMoving    = true;
        _bSwitched  = false;
    }

    void OnDragEnd()
    {
        Debug.Log("OnDragEnd");
        _bMoving            = false;
        _bSwitched          = false;
    }

    void OnMoveStop()
    {
        Debug.Log("OnMoveStop");
    }

    void Update()
    {
    }


    /// <summary>
    /// Runs after the right page is centred: the references rotate left and the old left page moves
    /// three widths right. With width 800 and pages at -800, 0 and 800, the old left goes to 1600,
    /// leaving 0, 800 and 1600 with the centred page as the middle.
    /// </summary>
    public void ToLeft()
    {
        var oldLeft = _Left;
        _Left = _Mid;
        _Mid = _Right;
        _Right = oldLeft;

        Vector3 p = _Right.localPosition;
        p.x += _Width * 3;
        _Right.localPosition = p;
    }

    /// <summary>
    /// Mirror of ToLeft: the old right page moves three widths left, for example from 800 to -1600.
    /// </summary>
    public void ToRight()
    {
        var oldRight = _Right;
        _Right = _Mid;
        _Mid = _Left;
        _Left = oldRight;

        Vector3 p = _Left.localPosition;
        p.x -= _Width * 3;
        _Left.localPosition = p;
    }

    public void OnCentered()
    {
        if( _CenterUI.centeredObject == _Left.gameObject )
        {
            // A request that returns true leaves the pages where they are; only false rotates
            // them.
            bool bHandlePre = _ParentFrame.RequestStarPrePage();
            if( bHandlePre )
            {
            }
            else
            {
                ToRight();
            }

            // After the move, the page beyond the first page is hidden so it cannot be dragged to.
            if( _ParentFrame.IsHead() )
            {
                _Left.gameObject.SetActive(false);
            }
        }
        else if( _CenterUI.centeredObject == _Right.gameObject )
        {
            bool bHandleNext = _ParentFrame.RequestStarNextPage();
            if( bHandleNext )
            {
            }
            else
            {
                ToLeft();
            }

            if( _ParentFrame.IsTail() )
            {
                _Right.gameObject.SetActive(false);
            }
        }
        else if( _CenterUI.centeredObject == _Mid.gameObject )
        {
            // Back on the middle page, each side page is shown again unless the list is at that
            // end.
            if( _ParentFrame.IsHead()  == false )
            {
                _Left.gameObject.SetActive(true);
            }

            if( _ParentFrame.IsTail()  == false )
            {
                _Right.gameObject.SetActive(true);
            }
        }
    }

    public void UpdatePage(RuntimeARPackageData data)
    {
        if( data == null )
        {
            return;
        }

        // An empty result leaves all pages unchanged; otherwise only the middle page is refilled.
        if( data.GetStarCount() == 0 )
        {

        }
        else
        {
            LoopStarPage mid = _Mid.gameObject.GetComponent<LoopStarPage>();
            mid.UpdateItemsContent(data._CurrentStarList);
            ATrace.Log("--------------------------Rev Star Count:"+data.GetStarCount());
        }
    }

}

public class LoopStarPage : UIItemCollection
{
    [HideInInspector]
    public LoopScrollManager _ParentManager;
    public UIGrid _Grid;
    int    _PageCount   = 0;

    // Use this for initialization
    IEnumerator Start ()
    {
        var data = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeARPackageData>();
        // One cell is created per entry that a single request fetches.
        _PageCount = data._GetCountOnce;
        for( int i = 0; i < _PageCount; ++ i )
        {
            var item = this.CreateItem<ARStarItem>();
            MiscUtility.ChangeTransformParentZero(_Grid.transform,item.transform,true);
        }

        // 等待item初始化完毕
        yield return 0;
        yield return 0;

        // 重设UIGrid对大小
        var wd = this.GetComponent<UIWidget>();
        // A 4 by 4 layout with 80 units of margin; an 880-wide page gives 200-wide cells.
        _Grid.cellWidth     = (wd.width-80) / 4;
        _Grid.cellHeight    = (wd.height-80) / 4;


        for( int i = 0; i < _PageCount; ++ i )
        {
            var item = _Items[i];
            var wditem = item.gameObject.GetComponent<UIWidget>();
            if( wditem != null )
            {
                float rate = (float)wditem.width / wditem.height;
                float w = wd.width/4f - 20;
                float h = (int)(w/rate);
                if( h > _Grid.cellHeight )
                {
                    h = wd.height/4f - 20;
                    w = (int)(h * rate);
                }
            }
        }
        _Grid.Reposition();
    }


    void Update () 
    {
    }

    /// <summary>
    /// Fills cell i from dataarr[i] and hides the cells past the data, so 16 cells and 10 entries
    /// show 10 and hide 6. A null list instead fills every cell with null and shows all of them.
    /// </summary>
    public void UpdateItemsContent(List<sAllStarInfo> dataarr)
    {
        if( dataarr != null )
        {
            for( int i = 0; i < _Items.Count; ++ i )
            {
                if( i < dataarr.Count && i < _Items.Count )
                {
                    var info = dataarr[i];
                    UIItemBase ui_child = _Items[i];
                    ARStarItem tvitem = ui_child as ARStarItem;
                    tvitem.Fill(info, OnItemClick);
                    ui_child.gameObject.SetActive(true);
                }
                else if( i >= dataarr.Count && i < _Items.Count )
                {
                    UIItemBase ui_child = _Items[i];
                    ui_child.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            for( int i = 0; i < _Items.Count; ++ i )
            {
                UIItemBase ui_child = _Items[i];
                ARStarItem tvitem = ui_child as ARStarItem;
                tvitem.Fill(null, null);
                ui_child.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 一个条目被点击了
    /// </summary>
    public void OnItemClick( UIItemBase item )
    {
        var itemUI = item as ARStarItem;

        // Shows the package list and hands it the clicked star item.
        _ParentManager._PkgListFrame.gameObject.SetActive(true);
        _ParentManager._PkgListFrame.FillParentItem(itemUI);
    }
}
