/*
 * Training-in-progress frame that drives a slider from the train timer's percent and swaps the
 * accelerate and finish buttons. Enabling the frame starts the timer with OnTrainTimerOver as its
 * callback, and disabling stops it with that same callback. Accelerating sends a fast DoSkill
 * request, and on success shows the finish frame or goes back to the music scene.
 */
using AllStarProto;
using UnityEngine;

/// <summary>
/// 训练界面
/// </summary>
public class Training : UIFrameBase
{
    public UISlider TimeProgress;
    public UIButton _FinishBtn;
    public UIButton _AccelerateBtn;

    public void Update()
    {
        // The slider is left alone until the train data holds timer data.
        if(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>()._TrainingTimerData!=null)
        {
            if (TimeProgress != null)
            {
                TimeProgress.value = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>()._TrainingTimerData.GetPercent();
            }
        }
    }

    #region 原生回调
    /// <summary>
    /// Each enable resets the buttons to accelerate-only before restarting the timer, so a frame
    /// shown again starts in the running state.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();

        _AccelerateBtn.gameObject.SetActive(true);
        _FinishBtn.gameObject.SetActive(false);

        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().StartTrainTimer(OnTrainTimerOver);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
       
        // Passes the same callback given to StartTrainTimer so that registration is the one
        // stopped.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().StopTrainTimer(OnTrainTimerOver);
       
    }
    #endregion

    #region TimerEvent
    /// <summary>
    /// Timer callback: swaps accelerate for finish once training time is up.
    /// </summary>
    public void OnTrainTimerOver()
    {
        _AccelerateBtn.gameObject.SetActive(false);
        _FinishBtn.gameObject.SetActive(true);

    }

    public void OnClickFinishBtn()
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().DoFinishTrain();
    }
    #endregion

    #region NGUI回调
    /// <summary>
    /// 返回地图
    /// </summary>
    public void OnReturn()
    {
        GameStateController.Instance.SwitchToMap();

    }
    public void OnAccelerate()
    {
        // Same request as StartTrain in TrainRoom, with the fast flag set to true.
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().DoSkill(true,  true,OnAccelerateOver);
    }

    public void OnAccelerateOver(object obj,int errorcode)
    {
        // Both buttons are hidden whatever the result; on an error code above zero they stay
        // hidden.
        _AccelerateBtn.gameObject.SetActive(false);
        _FinishBtn.gameObject.SetActive(false);
        if (errorcode > 0)
        {
            //报错
        }
        else
        {
            //显示训练结束
            sSkill awardedSkill = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>().GetAwardedSkill();
            // An unclaimed awarded skill shows the finish frame; otherwise the music training
            // scene is loaded.
            if (awardedSkill != null)
            {
                //还没有领取奖励
                GameStateController.Instance.GetCurrentUI<TrainUI>().ShowFinish();
            }
            else
            {
                GameStateController.Instance.GetLogicInstance<TrainLogic>().GotoScene(TrainConfig.ENUM_TRAINTYPE.ETT_MUSIC);
            }
        }
    }



    #endregion
}
