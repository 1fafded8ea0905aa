/*
 * Mail list screen. Fill rebuilds one cell per runtime mail entry, and any mail data update
 * restarts that fill. Clicking a cell stores it as the current mail and opens "MailDetail".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIFrameMail : UIFrameWithScrollView {



    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    protected override void OnDoUpdate(RuntimeDataBase data)   
    {
        // Other runtime data types do not refresh the list.
        if(data as RuntimeMailData != null)
        {
            StartFill(data);
        }
    }

    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);

        _Collection.ClearItems();

        // The passed data is not used; the list is always read from the manager, so an update and
        // a first open show the same content.
        RuntimeMailData maildata = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeMailData>();

        if (maildata._MailList != null)
        {
            foreach(AllStarProto.sMail mail in maildata._MailList)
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
    public void OnMailItemClick(UIItemBase item)
    {
        // Set before Show so the detail frame's Fill, started inside Show, reads this mail.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeMailData>()._CurrentMail = item.GetData() as AllStarProto.sMail;
        _ParentCollection.Show("MailDetail");
      
    }

    public void OnBack()
    {
        _ParentCollection.Show("Systems");
    }

}
