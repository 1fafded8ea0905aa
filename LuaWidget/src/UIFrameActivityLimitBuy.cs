/*
 * Scroll screen that lists the runtime mail entries as mail cells. Clicking a cell stores that
 * mail as the current mail and switches the parent collection to "MailDetail". Back shows
 * "Systems".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIFrameActivityLimitBuy : UIFrameWithScrollView {



    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);

        _Collection.ClearItems();

       
        // A null mail list leaves the cleared list empty.
        if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeMailData>()._MailList != null)
        {
            foreach(AllStarProto.sMail mail in MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeMailData>()._MailList)
            {
                UIMailItem item = CreateItem(mail);
     
            }
        }

        _Grid.Reposition();
    }

    public UIMailItem CreateItem(AllStarProto.sMail data)
    {
        UIMailItem item = _Collection.CreateItem<UIMailItem>();
        item.Fill(data, OnMailItemClick);

       
        return null;
    }
    /// <summary>
    /// The detail frame reads _CurrentMail in its Fill, so this must be set before Show triggers
    /// that fill.
    /// </summary>
    public void OnMailItemClick(UIItemBase item)
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeMailData>()._CurrentMail = item.GetData() as AllStarProto.sMail;
        _ParentCollection.Show("MailDetail");
      
    }

    public void OnBack()
    {
        _ParentCollection.Show("Systems");
    }

}
