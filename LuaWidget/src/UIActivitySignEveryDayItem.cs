/*
 * List cell for a daily sign-in entry. Fill ticks its toggle when the entry's done count is
 * positive.
 */
using UnityEngine;
using AllStarProto;
public class UIActivitySignEveryDayItem : UIItemBase
{
    public UIToggle _HaveDone;

    public UILabel _Day;

    

    public class ItemData
    {
        public int done;

        public int awarded;
    }
    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);

        // A direct cast, so Fill requires an ItemData; any other object throws
        // InvalidCastException.
        ItemData itemdata = (ItemData)data;

        _Day.text = 'A'.ToString();
        _HaveDone.value = itemdata.done > 0 ?true:false;
    }
}
