/*
 * List item for a notice record that fills its labels from the notice's config entry, using the
 * config's ready-made recommend and award strings.
 */
using UnityEngine;
using AllStarProto;

public class UIRecordItem : UIItemBase
{
    public UILabel mNameLabel;
    public UILabel mTypeLabel;
    public UILabel mDescriptionLabel;

    public UISprite Icon;

    public UILabel SkillLabel;
    public UILabel AbilityLabel;
    public UISprite mConsumeSprite;
    public UILabel mConsumeValue;
    public UILabel AwawrdLabel;

    /// <summary>
    /// data must be an sNotice, since opus.cid is read without a null check; the names opus and
    /// cfgOpus refer to notices here.
    /// </summary>
    public override void Fill(object data, ItemClickDelegate cb)
    {
        base.Fill(data, cb);
        sNotice opus = data as sNotice;
        sCNotice cfgOpus = Singleton<NoticeConfig>.Instance.GetNotice(opus.cid);

        // Renames the item's game object to the notice cid, so each row is named by its id.
        this.gameObject.name = opus.cid.ToString();
        SetLabel(mNameLabel, cfgOpus.name);
        SetLabel(mTypeLabel, Singleton<ASLocalization>.Instance.Kind2SkillTypeName(cfgOpus.kind));
        SetLabel(mDescriptionLabel, cfgOpus.desc);
        SetLabel(SkillLabel, cfgOpus.needskill);
        SetLabel(AbilityLabel, cfgOpus.recommendstr);
        SetLabel(AwawrdLabel, cfgOpus.awardstr);
        // The cost shown comes from the config entry's id, not the notice's cid.
        SetLabel(mConsumeValue, Singleton<NoticeConfig>.Instance.GetCostPrice(cfgOpus.id).ToString());

    }
}
