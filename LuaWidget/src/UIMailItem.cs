/*
 * Mail list cell. It shows title, sender name and formatted time, and picks a state sprite key
 * from whether the mail carries an award.
 */
using UnityEngine;

using AllStarProto;

public class UIMailItem : UIItemBase
{

    public UILabel _Title;

    public UILabel _From;

    public UILabel _Date;

    public UISpriteKVHelper _StateSprite;

	// Use this for initialization
	void Start () 
    {
        base.Start();
	}
	
    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);

        sMail mdata = data as sMail;

        _Title.text = mdata.title;
        _From.text = mdata.name;
        _Date.text = MiscUtility.GetTimeString(mdata.time);

        // The opened flag is always false here, so the sprite key is "0" for mail with an award
        // and "2" for mail without.
        _StateSprite.Refresh(StateToStringValue(mdata,false));


    }

    /// <summary>
    /// Maps the award presence and the opened flag to sprite keys: with an award "0" or "1",
    /// without "2" or "3", with the higher value when opened.
    /// </summary>
    private string StateToStringValue(sMail s,bool bhaveopen)
    {
        if (s.award != null)
        {
            if(bhaveopen)
            {
                return "1";
            }
            else
            {
                return "0";
            }
        }
        else
        {
            if (bhaveopen)
            {
                return "3";
            }
            else
            {
                return "2";
            }
        }
       
    }
}
