/*
 * Mail award cell. It takes a parsed award item and shows its localized name, amount and an icon
 * chosen by the same key.
 */
using UnityEngine;
using System.Text;
public class UIMailAwardItem : UIItemBase
{

    public UISpriteKVHelper _IconSprite;
    public UILabel _Name;

    public UILabel _Amount;

	// Use this for initialization
	void Start () 
    {
        base.Start();
	}
	
    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);

        RuntimePlayerData.Stuff.StuffOne fdata = data as RuntimePlayerData.Stuff.StuffOne;

        // The key name serves both as the localization key and as the icon sprite key.
        _Name.text = Singleton<ASLocalization>.Instance.GetString(fdata.KeyName);

        _Amount.text = fdata.Amount.ToString();

        _IconSprite.Refresh(fdata.KeyName);
    }
}
