/*
 * Training-complete frame that shows the awarded skill's stars, exp progress, name and localized
 * grade. Confirming records the skill log, then goes back to the music training scene and the
 * TrainRoom frame.
 */
using UnityEngine;
using AllStarProto;

/// <summary>
/// 完成训练
/// </summary>
public class TrainFinish:UIFrameBase
{
    public UILabel _CurrentLvName;
    public UILabel _CurrentTypeName;
    public UIStarToggleCollection _StarCol;
    public UISlider _Progress;

    void Start()
    {
        if (_StarCol == null)
        {
            _StarCol = GetComponentInChildren<UIStarToggleCollection>();
        }
        if (_Progress == null)
        {
            _Progress = GetComponentInChildren<UISlider>();
        }

    }
    /// <summary>
    /// Does nothing if no skill is awarded; TrainUI.ShowFinish calls this right after showing the
    /// frame.
    /// </summary>
    public void DoUpdate()
    {
        sSkill skill = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().GetAwardedSkill();

        if (skill != null)
        {
            sCSkill cSkill=Singleton<TrainConfig>.Instance.GetCSkill(skill.cid);
            // Each grade spans five levels, so lv 7 at grade 2 gives 7 - 5 = 2 stars.
            _StarCol.SetLv(cSkill.lv- 5*(cSkill.grade - 1));
            // The float casts keep this from being integer division: exp 30 of a required 120
            // gives 0.25.
            _Progress.value = (float)(skill.exp)/(float)cSkill.exp;
            _CurrentTypeName.text = cSkill.name;
            _CurrentLvName.text = Singleton<ASLocalization>.Instance.GetString("TRAIN_LV_" + cSkill.grade);
        }
    }
    /// <summary>
    /// 确定按钮
    /// </summary>
    public void OnSure()
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().CheckSkillLog(OnSureCB);


    }
    /// <summary>
    /// Called back from CheckSkillLog; it runs the same steps whatever errorcode is.
    /// </summary>
    public void OnSureCB(object obj,int errorcode)
    {
        GameStateController.Instance.GetLogicInstance<TrainLogic>().GotoScene(TrainConfig.ENUM_TRAINTYPE.ETT_MUSIC);
        
        TrainUI trainUI= GameStateController.Instance.GetCurrentUI<TrainUI>();

        if (trainUI != null)
        {
            trainUI.ShowCompany();
        }
    }
    /// <summary>
    /// 返回地图
    /// </summary>
    public void OnReturn()
    {
        GameStateController.Instance.SwitchToMap();

    }
}
