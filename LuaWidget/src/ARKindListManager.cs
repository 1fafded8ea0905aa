/*
 * Fills the child ARKindItem slots from a list of strings and shows or hides them with the
 * TRSAnimation on the same object. Start caches both, so FillKind, Show and Hide rely on it having
 * run. The optional gray cover goes on when Show starts and goes off only when the hide animation
 * ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class ARKindListManager : MonoBehaviour
{
    ARKindItem[] ItemArr;

    TRSAnimation _TRSAnimation;

    public GameObject _GrayCover;

    void Start()
    {
        ItemArr = GetComponentsInChildren<ARKindItem>();

        _TRSAnimation = GetComponent<TRSAnimation>();
    }

    void Update()
    {

    }
    /// <summary>
    /// 显示item
    /// </summary>
    /// <param name="datas"></param>
    /// <param name="cb"></param>
    public void FillKind(List<string> datas, UIItemBase.ItemClickDelegate cb)
    {
        // Slots are matched to strings by index, and slots past the data count get an empty string
        // and no callback. For example, 3 strings over 5 slots leave slots 3 and 4 blank.
        if (datas != null && datas.Count > 0 && ItemArr != null)
        {
            int id = 0;
            for (id = 0; id < datas.Count; id++)
            {
                string data = datas[id];

                ARKindItem item = ItemArr[id];

                item.Fill(data, cb);
            }

            if (id < ItemArr.Length)
            {
                for (; id < ItemArr.Length; id++)
                {
                    ARKindItem item = ItemArr[id];

                    item.Fill(string.Empty, null);
                }
            }
        }
    }

    public void Show()
    {
        _TRSAnimation.Play(false, OnShowEnd);
        if (_GrayCover != null)
        {
            _GrayCover.SetActive(true);
        }
    }

    public void Hide()
    {
        _TRSAnimation.Play(true, OnHideEnd);
    }

    /// <summary>
    /// 父级列表动画播放结束
    /// </summary>
    public void OnShowEnd()
    {

    }

    public void OnHideEnd()
    {
        if (_GrayCover != null)
        {
            _GrayCover.SetActive(false);
        }
    }
}
