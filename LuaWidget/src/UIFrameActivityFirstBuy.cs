/*
 * First-purchase activity screen. Fill rebuilds the list with one reward cell per first-pay config
 * entry and repositions the grid. OnDoUpdate reads the kind 2 feast from the runtime activity data
 * and switches between the pay button, the claim button, or neither. Back returns to the "Systems"
 * frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using AllStarProto;


public class UIFrameActivityFirstBuy : UIFrameWithScrollView {
    public UIButton _FirstPayBtn;

    public UIButton _GetAwardBtn;

 


    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    /// <summary>
    /// Three states: no kind 2 feast shows only the pay button, a feast with awarded &gt; 0 hides
    /// both buttons, and any other feast shows only the claim button.
    /// </summary>
    protected override void OnDoUpdate(RuntimeDataBase basedata)
    {
        RuntimeActivityData data = basedata as RuntimeActivityData;
        if(data != null)
        {
            // Other runtime data types fail the cast above and change nothing.
            sFeast fdata = data.GetFeastKind(2);
            if(fdata != null)
            {
                if(fdata.awarded > 0)
                {
                    SetAllDone();
                }
                else 
                {
                    SetAward();
                }
            }
            else
            {
                SetFirstPay();
            }
        }


    }


    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);

        _Collection.ClearItems();

       
        // The reward list is built only while the runtime mail list is non-null; otherwise the
        // grid is left empty.
        if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeMailData>()._MailList != null)
        {
            foreach(sCFeast cdata in Singleton<FeastConfig>.Instance.GetFirstPayList())
            {
                UIActivityAwardItem item = CreateItem(cdata);
     
            }
        }

        // Repositioning after all items are added lays the new cells out in one pass.
        _Grid.Reposition();
    }

    public UIActivityAwardItem CreateItem(sCFeast data)
    {
        UIActivityAwardItem item = _Collection.CreateItem<UIActivityAwardItem>();
        item.Fill(data, null);


        return null;
    }

    public void SetFirstPay()
    {
        _FirstPayBtn.gameObject.SetActive(true);
        _GetAwardBtn.gameObject.SetActive(false);

    }

    public void SetAward()
    {
        _FirstPayBtn.gameObject.SetActive(false);
        _GetAwardBtn.gameObject.SetActive(true);
    
    }

    public void SetAllDone()
    {
        _FirstPayBtn.gameObject.SetActive(false);
        _GetAwardBtn.gameObject.SetActive(false);

    }

    public void OnBack()
    {
        _ParentCollection.Show("Systems");
    }

    public void OnFirstPay()
    {


    }

    public void OnGetAward()
    {


    }

}
