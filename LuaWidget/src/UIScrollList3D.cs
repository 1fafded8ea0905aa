/*
 * Carousel that places the children of this object in a V shape around one centred item. Each item
 * steps sideways by _XOffset and back by _ZOffset for every place away from the centre, and only
 * items fewer than _LayerNum places away stay active. A drag message, broadcast by
 * UIItemCollection.Drag, moves the centre by one item while the state machine holds Idle; the
 * Moving state then animates the items and pushes Idle back once all have stopped. Only the
 * centred child keeps its colliders on. Items are created through the required UIItemCollection,
 * and the layout snaps instantly after each creation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(UIItemCollection), typeof(BoxCollider))]
public class UIScrollList3D : MonoBehaviour
{
    private UIItemCollection _ItemCollection;

    private Queue<UIItemScrollList3D> _ItemsVisible;

    private ISMStateMachine<UIScrollList3D> mISM = null;

    public int _LayerNum = 3;
    public int _XOffset = 1;
    public int _ZOffset = 1;
    public float _MoveSpeed = 10;

    private int _ItemNumShow;
    private int _CurrentCenterIndex;
    

    void Start()
    {
        // E.g. _LayerNum 3 gives 5: the centre plus two items on each side.
        _ItemNumShow = _LayerNum * 2 - 1;
        _ItemCollection = GetComponent<UIItemCollection>();

        MakeISM();

        // float.MaxValue makes every item jump to its place on the first frame.
        StartRepos(_CurrentCenterIndex, float.MaxValue);
    }

    void Update()
    {
        mISM.Update();
    }

    private void MakeISM()
    {
        mISM = new ISMStateMachine<UIScrollList3D>(this);

        mISM.CreateAndAdd<UIScrollList3DIdleState>("Idle", this);
        mISM.CreateAndAdd<UIScrollList3DMovingState>("Moving", this);

        mISM.Push("Idle");
    }

    private void MoveLeft()
    {
        // Dragging left brings the next item into the centre and stops at the last one; with no
        // items the index becomes -1, and GetCurrentItem then returns null.
        _CurrentCenterIndex = Mathf.Min(_ItemCollection.GetCount() - 1, _CurrentCenterIndex + 1);
        UIScrollList3DMovingState state = mISM.GetFromDic<UIScrollList3DMovingState>("Moving");
        state.TargetCenterIndex = _CurrentCenterIndex;
        // Pushing the Moving state runs its Enter, which starts the animation toward the new
        // centre.
        mISM.Push(state);
    }

    private void MoveRight()
    {
        _CurrentCenterIndex = Mathf.Max(0, _CurrentCenterIndex - 1);
        UIScrollList3DMovingState state = mISM.GetFromDic<UIScrollList3DMovingState>("Moving");
        state.TargetCenterIndex = _CurrentCenterIndex;
        mISM.Push(state);
    }

    private void OnDrag(Vector2 delta)
    {
        // Drags are acted on only while the machine reports the Idle state, so a drag during a
        // move is dropped.
        if (mISM.ContainsState("Idle"))
        {
            if (delta.x < 0)
            {
                MoveLeft();

            }
            else if (delta.x > 0)
            {
                MoveRight();

            }
        }
    }

    private void OnClick()
    {
        Debug.Log("3dlist click");
    }

    public void StartRepos(int centerIndex, float speed = float.MaxValue)
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform go = transform.GetChild(i);
            // E.g. with _LayerNum 3 and centre 2, children 0 to 4 have middle -2 to 2 and stay
            // active, and child 0 targets (-2*_XOffset, 0, 2*_ZOffset); child 5 has middle 3 and
            // is hidden.
            int middle = i - centerIndex;
            int x = _XOffset * middle;
            int z = _ZOffset * Mathf.Abs(middle);
            Vector3 target = new Vector3(x, 0, z);
            UIItemScrollList3D script = go.gameObject.GetComponent<UIItemScrollList3D>();
            if (middle < 0 && middle > -_LayerNum)
            {
                go.gameObject.SetActive(true);
                script.StartMove(target, speed);
                script.EnableEvent(false);
            }
            else if (middle > 0 && middle < _LayerNum)
            {
                go.gameObject.SetActive(true);
                script.StartMove(target, speed);
                script.EnableEvent(false);
            }
            else if (middle == 0)
            {
                go.gameObject.SetActive(true);
                script.StartMove(target, speed);
                script.EnableEvent(true);
            }
            else
            {
                // Hidden items get no new target, so they keep their last one.
                go.gameObject.SetActive(false);
                script.EnableEvent(false);
            }

        }
    }

    public bool IsAnyItemMoving()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform go = transform.GetChild(i);
            UIItemScrollList3D script = go.gameObject.GetComponent<UIItemScrollList3D>();
            if (script.IsMoving())
            {
                return true;
            }
        }
        return false;
    }

    public void ClearAll()
    {
        _CurrentCenterIndex = 0;
        // The collection destroys items immediately, so StartRepos sees only the children that
        // remain.
        _ItemCollection.ClearItems();
    }

    public List<UIItemBase> CreateItems<T>(int num, bool additive = false) where T : UIItemBase
    {
        if (additive == false)
            ClearAll();
        for (int i = 0; i < num; i++)
        {
            _ItemCollection.CreateItem<T>();
        }
        // The layout walks the transform's children, not the collection's list, so it covers every
        // child of this object.
        StartRepos(_CurrentCenterIndex, float.MaxValue);
        return _ItemCollection._Items;
    }

    public UIItemBase GetItem(int index)
    {
        return _ItemCollection.GetItem(index);
    }

    public UIItemBase GetCurrentItem()
    {
        return GetItem(_CurrentCenterIndex);
    }

}
