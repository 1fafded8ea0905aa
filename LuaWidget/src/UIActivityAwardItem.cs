/*
 * List cell for one day of an activity. It shows the day number and ticks a toggle when that day
 * is done. It accepts either its own ItemData or a config record.
 */
using UnityEngine;
using AllStarProto;

public class UIActivityAwardItem : UIItemBase
{
    public UIToggle _HaveDone;

    public UILabel _AwardName;

    public UISpriteKVHelper _AwardIcon;

    public class ItemData
    {
        public int day;

        public int done;
    }
	// Use this for initialization
	void Start () 
    {
        base.Start();
	}
	
    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);

        // ItemData is tried first. Anything else is cast directly to sCFeast, so other types throw
        // InvalidCastException and a null reaches the label as a NullReferenceException.
        ItemData itemdata = data as ItemData;
        if (itemdata != null)
        {
            _AwardName.text = itemdata.day.ToString();
            _HaveDone.value = itemdata.done > 0 ? true : false;
            return;
        }

        sCFeast cdata = (sCFeast)data;

        _AwardName.text = cdata.day.ToString();

        _HaveDone.value = cdata.done > 0 ?true:false;
     
    }
}
