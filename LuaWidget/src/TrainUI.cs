/*
 * Training screen that switches its frame collection between the "Training", "TrainRoom" and
 * "TrainFinish" frames. On start and on each data update it picks the frame from the runtime train
 * data.
 */
using UnityEngine;
/// <summary>
/// 培训UI
/// </summary>
public class TrainUI : UIBaseWithGlobal
{
    // Use this for initialization
    void Start()
    {
        base.Start();
        // The frame is chosen from the current data at startup instead of waiting for the first
        // update.
        OnDoUpdate(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTrainData>());
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ShowTraining()
    {
        mFrameCollection.Show("Training", null);
    }


    public  void ShowCompany()
    {
        mFrameCollection.Show("TrainRoom", null);
    }
    /// <summary>
    /// DoUpdate runs after Show so the frame is filled once it is displayed.
    /// </summary>
    public  void ShowFinish()
    {
        mFrameCollection.Show("TrainFinish", null);
        mFrameCollection.Get<TrainFinish>("TrainFinish").DoUpdate();
    }
    /// <summary>
    /// Training in progress shows the timer frame. An awarded skill shows the finish frame.
    /// Otherwise the frame stays unchanged.
    /// </summary>
    protected override void OnDoUpdate(RuntimeDataBase data)
    {
        RuntimeTrainData trainData = data as RuntimeTrainData;
        if (trainData != null)
        {
            if (trainData.IsInTraining())
            {
                ShowTraining();
            }
            else
            {
                AllStarProto.sSkill awardedSkill = trainData.GetAwardedSkill();
                if (awardedSkill != null)
                {
                    ShowFinish();
                }
            }
        }
    }

}
