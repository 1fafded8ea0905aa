/*
 * Company work list item that shows an sOpus entry's configured name, icon and level sprite.
 */
using UnityEngine;
using AllStarProto;

/// <summary>
/// 公司作品条
/// </summary>
public class UIOpusItem : UIItemBase
{
    public UILabel _NameLabel;
    public UISpriteKVHelper _Icon;
    public UISpriteKVHelper _GradeLv;
    // Use this for initialization
    void Start()
    {
        base.Start();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// data must be an sOpus with a config entry, because both are used without null checks.
    /// </summary>
    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);
        sOpus opus = data as sOpus;
        sCOpus cfgOpus=  Singleton<NoticeConfig>.Instance.GetCOpus(opus.cid);
        _NameLabel.text = cfgOpus.name;
        if (_Icon)
        {
            _Icon.Refresh(cfgOpus.icon);
        }
        if (_GradeLv)
        {
            // The level number itself is the sprite key, so lv 3 refreshes key "3".
            _GradeLv.Refresh(opus.lv.ToString());
        }
    }
}
