/*
 * Monthly login-reward screen with one cell per day of the current month. Each cell's done flag is
 * decoded from the kind 3 feast bitmask. Fill and every runtime data update rebuild the list.
 * Clicking an unclaimed day sends activity request (3, 1).
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using AllStarProto;


public class UIFrameActivityLogin : UIFrameWithScrollView {



    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);

        // Fill reuses the update path with the current activity data, so opening the frame and
        // data changes draw the same way.
        OnDoUpdate(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeActivityData>());

       
       
    }

    public UIActivityAwardItem CreateItem(UIActivityAwardItem.ItemData itemdata)
    {
        UIActivityAwardItem item = _Collection.CreateItem<UIActivityAwardItem>();
        item.Fill(itemdata, OnItemClick);


        return null;
    }

    public void OnItemClick(UIItemBase item)
    {
        UIActivityAwardItem.ItemData itemdata = item.GetData() as UIActivityAwardItem.ItemData;

        // Days already marked done send nothing.
        if (itemdata.done == 0)
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeActivityData>().DoActivityReq(3, 1);
        }
    }

    public void OnBack()
    {
        _ParentCollection.Show("Systems");
    }

    /// <summary>
    /// Kind 3 feast's awarded bitmask marks claimed days; bit i maps to day i+1 of the current
    /// month.
    /// </summary>
    protected override void OnDoUpdate(RuntimeDataBase data)
    {

        RuntimeActivityData activedata = data as RuntimeActivityData;

        if(activedata != null)
        {
            _Collection.ClearItems();

            // Month length comes from the local device clock.
            System.DateTime now = System.DateTime.Now;
           
            int daysInMonth = System.DateTime.DaysInMonth(now.Year, now.Month);

            sFeast fdata = activedata.GetFeastKind(3);

            List<int> donearr = null;
            // Without a kind 3 feast donearr stays null, and every cell keeps done at its default
            // of 0.
            if(fdata != null)
            {
               donearr = GetBitSign(fdata.awarded, daysInMonth);
            }

            for (int day = 0; day < daysInMonth; day++)
            {

                UIActivityAwardItem.ItemData itemdata = new UIActivityAwardItem.ItemData();
                // Cells are numbered from 1 while donearr is indexed from 0, so cell N reads bit
                // N-1.
                itemdata.day = day + 1;

                if(donearr != null)
                {
                    itemdata.done = donearr[day];
                }
                
                CreateItem(itemdata);

            }

            _Grid.Reposition();
        }
    }

    /// <summary>
    /// Expands the low days bits of a mask into a list of 0/1 flags, lowest bit first. For example
    /// bit = 5 and days = 4 gives [1, 0, 1, 0]. With at most 31 days the highest mask is 1 &lt;&lt;
    /// 30, so the test below stays positive for set bits.
    /// </summary>
    private List<int> GetBitSign(int bit, int days)
    {
        List<int> arr = new List<int>();
        for (int i = 0; i < days; i++)
        {
            int bitNow = 1 << i;
            int temp = bit & bitNow;

            if (temp > 0)
            {
                arr.Add(1);
            }
            else
            {
                arr.Add(0);
            }
        }

        return arr;
    }

}
