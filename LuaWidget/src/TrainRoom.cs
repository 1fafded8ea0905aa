/*
 * Training room frame with a centred scroll view of training types (Music, Movie, Var) and three
 * training levels. Centring an item stores the type in the runtime train data, then refreshes the
 * three level cost slots, the star level and the exp bar. A level button stores the level and
 * starts training. In network mode the consume check and the server call run first, and only a
 * zero error code shows the "Training" frame.
 */
using UnityEngine;
using AllStarProto;

/// <summary>
/// 训练 类型
/// </summary>
public class TrainRoom : UIFrameWithScrollView
{
    /// <summary>
    /// 消耗类型精力或者钻石
    /// </summary>
    public UISprite[] _CostTypeSprite;
    /// <summary>
    /// 消耗价格
    /// </summary>
    public UILabel[] _CostPriceLabel;
    public UIStarToggleCollection _StarCol;
    public UISlider _Progress;

    public override void Start()
    {
        // Takes the first star collection, inactive ones included, before base.Start so it is
        // assigned before the centre callback is hooked.
        _StarCol =  GetComponentsInChildren<UIStarToggleCollection>(true)[0];
        base.Start();

        // Registered after base.Start, which is taken to set up _Collection.
        _Collection.SetOnCenterCallback(OnCenterChange);
    }
    

  

    /// <summary>
    /// fast is passed through to DoSkill; the level buttons here always pass false.
    /// </summary>
    public void StartTrain(bool fast = false)
    {
        if (GameStateController.Instance.IsNetWorkMode)
        {
            // When the consume check fails no request is sent and the frame stays as it is.
            if (MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().CheckCurrentConsume())
            {
                MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().DoSkill(true, fast,
                                                                                           OnStartTrain);
            }
            else
            {
                //如果精力不够，会自动弹框提示，不需要做别的
            }
        }
        else
        {
            // Offline mode skips the server and calls the callback with code 0, so "Training" is
            // shown at once.
            OnStartTrain(null,0);
        }

    }

    /// <summary>
    /// Shared callback for both paths: any non-zero errorcode leaves the frame unchanged.
    /// </summary>
    public void OnStartTrain(object obj, int errorcode)
    {
        if (errorcode == 0)
        {
            _ParentCollection.Show("Training", null);
        }

    }


    /// <summary>
    /// 最低层的训练
    /// </summary>
    public void OnTrainLow()
    {
        // Levels 1 to 3 match the cost slots SetTrainInfo fills at indexes 0 to 2.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>()._TrainLevel = 1;
        StartTrain(false);
    }
    /// <summary>
    /// 中层训练
    /// </summary>
    public void OnTrainMid()
    {


        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>()._TrainLevel = 2;
        StartTrain(false);
    }
    /// <summary>
    /// 高层的训练
    /// </summary>
    public void OnTrainHigh()
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>()._TrainLevel = 3;
        StartTrain(false);
    }

    /// <summary>
    /// 返回地图
    /// </summary>
    public void OnReturn()
    {
        GameStateController.Instance.SwitchToMap();

    }


    /// <summary>
    /// Reads the collection's centre object rather than centerObj. A name other than "Music",
    /// "Movie" or "Var" keeps the type stored before, and the controls are refreshed for it.
    /// </summary>
    public void OnCenterChange(GameObject centerObj)
    {
        if (_Collection.GetCenterObject().name == "Music")
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>()._TrainType = TrainConfig.ENUM_TRAINTYPE.ETT_MUSIC;
        }
        if (_Collection.GetCenterObject().name == "Movie")
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>()._TrainType = TrainConfig.ENUM_TRAINTYPE.ETT_Movie;
        }
        if (_Collection.GetCenterObject().name == "Var")
        {
            MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>()._TrainType = TrainConfig.ENUM_TRAINTYPE.ETT_VAR;
        }

        ResetFixControl(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>()._TrainType);
    }

    private void ResetFixControl(TrainConfig.ENUM_TRAINTYPE type)
    {
        // Fills training levels 1, 2 and 3, so _CostTypeSprite and _CostPriceLabel need at least
        // three entries.
        for (int i = 0; i < 3;i++ )
        {
            SetTrainInfo(type,i+1);
        }
        sSkill skill = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().GetCurrentSkill(type);

        sCSkill cSkill = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().GetCurrentCSkill(type);

        // Star level within the current grade, five levels per grade: lv 12 at grade 3 gives 12 -
        // 10 = 2.
        int lv = cSkill.lv - 5 * (cSkill.grade - 1);
        // Share of the exp needed for the current level, such as exp 50 of 200 giving 0.25 on the
        // slider.
        float pro = (float)(skill.exp) / (float)(cSkill.exp);

        if (_StarCol != null)
        {
            _StarCol.SetLv(lv);
        }
        _Progress.value = pro;

    }

    /// <summary>
    /// Fills one cost slot, icon and amount, from the consume of the given type and level (1 to 3).
    /// </summary>
    private void SetTrainInfo(TrainConfig.ENUM_TRAINTYPE type,int trainlv)
    {
        sStuff stuff = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>()
            .GetConsumeByTrainLevel(type, trainlv);

        RuntimePlayerData.Stuff re = new RuntimePlayerData.Stuff(stuff);
        // With no consume entries the icon is hidden and the price shows "0".
        if (re.dic.Count > 0)
        {
            _CostTypeSprite[trainlv - 1].enabled = true;
            // With more than one recognised key, the last one iterated sets the slot; unknown keys
            // leave it as it was.
            foreach (var pair in re.dic)
            {
                var key = pair.Key;
                var value = pair.Value;

                if (key == "CONSUME_GOLD")
                {
                    _CostTypeSprite[trainlv - 1].spriteName = "gold_1";
                    _CostPriceLabel[trainlv - 1].text = value.Amount.ToString();
                }
                else if (key == "CONSUME_PAY")
                {
                    _CostTypeSprite[trainlv - 1].spriteName = "jewel_1";
                    _CostPriceLabel[trainlv - 1].text = value.Amount.ToString();
                }
            }
        }
        else
        {
            _CostTypeSprite[trainlv - 1].enabled = false;
            _CostPriceLabel[trainlv - 1].text = "0";

        }
        int wi = _CostTypeSprite[trainlv - 1].width;
        int he = _CostTypeSprite[trainlv - 1].height;
        // Applies the sprite's current width and height back to itself through SetDimensions.
        _CostTypeSprite[trainlv - 1].SetDimensions(wi, he);
    }
}
