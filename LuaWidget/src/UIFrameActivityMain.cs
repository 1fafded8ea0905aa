/*
 * Activity menu. Fill lists one cell per feast kind from the config. A click stores the item's
 * data on the runtime activity data and opens the frame matching the record's kind. Back returns
 * to "Systems".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using AllStarProto;


public class UIFrameActivityMain : UIFrameWithScrollView {



    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);

        _Collection.ClearItems();

        
        // Each config record becomes one cell, in the order the config returns them.
        List<sCFeast> kinds = Singleton<FeastConfig>.Instance.GetKindNames();

        foreach (sCFeast activity in kinds)
        {

            UIActivityItem item = CreateItem(activity);

        }
       

        _Grid.Reposition();
    }

    public UIActivityItem CreateItem(sCFeast name)
    {
        UIActivityItem item = _Collection.CreateItem<UIActivityItem>();
        item.Fill(name, OnItemClick);


        return null;
    }

    public void OnItemClick(UIItemBase item)
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeActivityData>()._CurrentFeast = item.GetData() as sFeast;

        sCFeast fdata = item.GetData() as sCFeast;

        // Kind 1 opens "ActivitySignEveryDay", kind 2 "ActivityFirstPay", kind 3 "ActivityLogin";
        // any other kind leaves the screen unchanged.
        if (fdata.kind == 1)
        {
            _ParentCollection.Show("ActivitySignEveryDay");
        }
        else if (fdata.kind == 2)
        {
            _ParentCollection.Show("ActivityFirstPay");
        }
        else if (fdata.kind == 3)
        {


            _ParentCollection.Show("ActivityLogin");
        }
    }
    

    public void OnBack()
    {
        _ParentCollection.Show("Systems");
    }

}
