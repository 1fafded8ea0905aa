/*
 * Bag list frame with a fixed number of slots. Start creates _BagCount ARBagItem slots, numbered 0
 * upward, and asks RuntimeBagsData for a refresh. OnDoUpdate fills each slot whose index matches a
 * key in the current bag dictionary, and the highlight methods switch every slot together.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllStarProto;

public class UIFrameARBag : UIFrameBase
{

    public override bool EnableGlobalEvent
    {
        get {
            return true;
        }
    }

    public UITable _Table;
    public UIItemCollection _Collection;
    public int _BagCount = 3;
    private int _curBagCount = 0;
    /// <summary>
    /// The default _BagCount of 3 gives slots 0, 1 and 2. The refresh is requested after the slots
    /// exist, so OnDoUpdate has items to fill.
    /// </summary>
    public override void Start()
    {
        for(int i=0; i<_BagCount; i++){
            ARBagItem item = _Collection.CreateItem<ARBagItem>();
            item.SetOrder(i);
        }
        _Table.Reposition();

        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>().SetUpdate();
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Unity runs OnEnable before Start, so on the first enable _Items can be null and Start
        // requests the refresh itself.
        if (_Collection._Items != null)
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>().SetUpdate();
        }

        StartCoroutine(Reposition());
    }

    IEnumerator Reposition()
    {
        // Waits one frame so the table repositions after the enabled items have updated their
        // layout.
        yield return 0;
        _Table.Reposition();
    }

    protected override void OnDoUpdate(RuntimeDataBase data)
    {
        RuntimeBagsData bags = data as RuntimeBagsData;
        if (null != bags)
        {
            foreach (KeyValuePair<int, sRoleArInfo> item in bags._CurrentBagsInfoDict)
            {
                // Dictionary keys are used as slot indices; entries without a matching ARBagItem
                // are skipped.
                ARBagItem bag = _Collection.GetItem(item.Key) as ARBagItem;
                if (null != bag)
                {
                    bag.Fill(item.Value, OnSceneItemClick);
                }
            }

            _Table.Reposition();
        }
    }
    /// <summary>
    /// Adds one more item past the fixed slots and fills it, without calling SetOrder.
    /// </summary>
    public ARBagItem CreateItem(sRoleArInfo data)
    {
        ARBagItem item = _Collection.CreateItem<ARBagItem>();
        item.Fill(data, OnSceneItemClick);
        return null;
    }
    public void OnSceneItemClick(UIItemBase item)
    {
    }

    public void OnNewClick()
    {
        // Highlights every slot; this relies on the first _BagCount items being ARBagItems.
        for (int i = 0; i < _BagCount; i++) {
            ARBagItem bag = _Collection.GetItem(i) as ARBagItem;
            bag.OnHighLightVisible (true);
        }
    }
    public void OnCloseCreate()
    {
        for (int i = 0; i < _BagCount; i++) {
            ARBagItem bag = _Collection.GetItem(i) as ARBagItem;
            bag.OnHighLightVisible (false);
        }
    }

	public void CreateNew()
    {
        for (int i = 0; i < _BagCount; i++) {
            ARBagItem bag = _Collection.GetItem(i) as ARBagItem;
            bag.OnHighLightVisible (false);
        }
    }
}
