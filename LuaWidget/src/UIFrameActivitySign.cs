/*
 * Daily sign-in screen. OnDoUpdate routes by runtime data type: activity data rebuilds one cell
 * per day of the month, and cooldown data hides the sign button once the daily sign quota is 0.
 * Fill calls the activity path directly. The sign button sends activity request (1, 1), and back
 * returns to "ActivityMain".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using AllStarProto;


public class UIFrameActivitySign : UIFrameWithScrollView {

    public UIButton _SignButton;

    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    protected override IEnumerator Fill(object data)
    {
        yield return base.Fill(data);

        OnDoUpdate(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeActivityData>());

       
       
    }

    protected override void OnDoUpdate(RuntimeDataBase data)
    {
        // Data of any other type is ignored.
        if(data as RuntimeActivityData != null)
        {
            OnDoUpdateActivity(data as RuntimeActivityData);
        }
        else if (data as RuntimeCdData != null)
        {
            OnDoUpdatesQuotas(data as RuntimeCdData);
        }
    }

    /// <summary>
    /// Same expansion as the login screen: bit = 6, days = 3 gives [0, 1, 1], lowest bit first.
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

    public UIActivitySignEveryDayItem CreateItem(UIActivitySignEveryDayItem.ItemData itemdata)
    {
        UIActivitySignEveryDayItem item = _Collection.CreateItem<UIActivitySignEveryDayItem>();
        item.Fill(itemdata, null);


        return null;
    }

    public void OnSign()
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeActivityData>().DoActivityReq(1, 1);
    }

    public void OnBack()
    {
        _ParentCollection.Show("ActivityMain");
    }

    /// <summary>
    /// Counts the set bits in the kind 1 feast's awarded mask and marks that many cells done,
    /// starting from the first day. For example, awarded = 0b1010 gives a count of 2, so cells 0
    /// and 1 show done, not cells 1 and 3. With no feast both masks are treated as 0 and no cell is
    /// marked.
    /// </summary>
    private void OnDoUpdateActivity(RuntimeActivityData data)
    {
        if(data != null)
        {
            _Collection.ClearItems();

            System.DateTime now = System.DateTime.Now;
            // Month length and cell count follow the local device clock.
            int daysInMonth = System.DateTime.DaysInMonth(now.Year, now.Month);

            int today = now.Day;

            

            sFeast fdata = data.GetFeastKind(1);
            List<int> donearr = null;

            if(fdata != null)
            {
                donearr = GetBitSign(fdata.done, daysInMonth);
            }
            else
            {
                donearr = GetBitSign(0, daysInMonth);
            }


            List<int> awardReward = null;
            if(fdata != null)
            {
                awardReward = GetBitSign(fdata.awarded, daysInMonth);
            }
            else
            {
                awardReward = GetBitSign(0, daysInMonth);
            }

            int DoCount = 0;
            for (int day = 0; day < daysInMonth; day++)
            {
                int isSign = donearr[day];

                if(awardReward[day] == 1)
                {
                    DoCount++;
                }
            }

            for (int day = 0; day < daysInMonth; day++)
            {
                UIActivitySignEveryDayItem.ItemData itemdata = new UIActivitySignEveryDayItem.ItemData();

                // Cells past the count keep done and awarded at 0.
                if(day < DoCount)
                {
                    itemdata.done = 1;
                    itemdata.awarded = 1;
                }
           
                CreateItem(itemdata);
            }
            _Grid.Reposition();
        }
    }

    private void OnDoUpdatesQuotas(RuntimeCdData data)
    {
        if(data != null)
        {
            // A quota above 0 leaves the button as it is; nothing here shows it again.
            if (data.SQuotas.DailySign == 0)
            {
                _SignButton.gameObject.SetActive(false);
            }
        }

    }
}
