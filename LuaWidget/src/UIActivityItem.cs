/*
 * List cell that shows an activity config record's name in a label after the base item stores the
 * data and click callback.
 */
using UnityEngine;
using AllStarProto;

public class UIActivityItem : UIItemBase
{

    public UILabel _ActivityName;

	// Use this for initialization
	void Start () 
    {
        base.Start();
	}
	
    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);

        sCFeast fdata = data as sCFeast;

        _ActivityName.text = fdata.name;
    }
}
