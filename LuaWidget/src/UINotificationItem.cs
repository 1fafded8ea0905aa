/*
 * A list item for one notice. Fill looks up the notice's config by cid and sets the name, the
 * grade color, the kind label, the description, the accepted marker and a kind icon.
 */
using UnityEngine;
using AllStarProto;

/// <summary>
/// 告示item
/// </summary>
public class UINotificationItem : UIItemBase
{
    /// <summary>
    /// 名称
    /// </summary>
    public UILabel mNameLabel;

    /// <summary>
    /// 类型
    /// </summary>
    public UILabel mTypeLabel;

    /// <summary>
    /// 描述
    /// </summary>
    public UILabel mDescriptionLabel;

    public UISprite Icon;

    public UISprite	AcceptIcon;

    public UISpriteKVHelper mTypeIcon;

    /// <summary>
    /// Cid,通告表的ID,每个item唯一
    /// </summary>
    public int Cid
    {
        get;
        private set;
    }

    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);

        sNotice notice = data as sNotice;
        sCNotice config = Singleton<NoticeConfig>.Instance.GetNotice(notice.cid);
        Cid = notice.cid;
        // Naming the GameObject after Cid lets the item be found by its config id in the
        // hierarchy.
        gameObject.name = Cid.ToString();

        SetLabel(mNameLabel, config.name);
        SetLabelColor(mNameLabel, Singleton<NoticeConfig>.Instance.GetColorWithGrade(config.grade));
        SetLabel(mTypeLabel, Singleton<ASLocalization>.Instance.Kind2SkillTypeName(config.kind));
        SetLabel(mDescriptionLabel, config.desc);


        if (notice.accepted)
        {
           	AcceptIcon.gameObject.SetActive(true);
		}
		else
		{
			AcceptIcon.gameObject.SetActive(false);
		}

        // Kinds start at 1 while icon keys start at 0, so kind 3 uses the key "2".
        int index = config.kind-1;
        mTypeIcon.Refresh(index.ToString());
    }


    public void SetSprite(UISprite sprite,bool accepted)
    {
        // Chooses one of two sprite names based on the accepted flag.
        string str = accepted ? "BiaoQing3" : "BiaoQing1";

        SetSprite(sprite,str);    

    }

    public void SetAcceptSprite()
    {
        SetSprite(AcceptIcon, true);
    }
    
   
}
