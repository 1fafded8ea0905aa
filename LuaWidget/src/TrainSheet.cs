/*
 * Training panel for one training type that writes the current skill's name and localized grade
 * into its labels. It refreshes on Start and again each time it is enabled, and logs the object's
 * name on Awake and OnDisable.
 */
using AllStarProto;
using UnityEngine;

/// <summary>
/// 训练UI中的面板
/// </summary>
public class TrainSheet : UIItemBase
{
    public TrainConfig.ENUM_TRAINTYPE _Type;

    public UILabel _CurrentTypeName;
    public UILabel _CurrentLvName;

    void Awake()
    {
        ATrace.Log(gameObject.name);
    }
    void OnDisable()
    {
        ATrace.Log(gameObject.name);
    }
    void Start()
    {
        UpdateUI();
    }

    /// <summary>
    /// Refreshing on enable keeps the labels current when the panel is shown again without being
    /// recreated.
    /// </summary>
    void OnEnable()
    {
        UpdateUI();
    }

    private void UpdateUI()
    {
        sSkill skill = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().GetCurrentSkill(_Type);

        sCSkill cSkill = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().GetCurrentCSkill(_Type);

        _CurrentTypeName.text = cSkill.name;
        // The key is built from the grade, such as "TRAIN_LV_2" for grade 2.
        _CurrentLvName.text = Singleton<ASLocalization>.Instance.GetString("TRAIN_LV_" + cSkill.grade);
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 返回地图
    /// </summary>
    public void OnReturn()
    {
        GameStateController.Instance.SwitchToMap();

    }
}
