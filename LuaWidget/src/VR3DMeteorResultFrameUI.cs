/*
 * Result panel that copies the current meteor exercise's score into its label each time it is
 * enabled. OnReturn ends the exercise early and then switches to the game entry. Both assume a
 * VR3DMeteorExercise is current.
 */
using UnityEngine;

public class VR3DMeteorResultFrameUI : UIFrameBase
{
    public UILabel _curScoreNum;
    public UILabel _HighestScoreNum;
    public UILabel _curRank;
    public override bool EnableGlobalEvent
    {
        get { return true; }
    }

    void Update()
    {
    }

    protected override void OnEnable()
    {
        VR3DMeteorExercise exercise = GameStateController.Instance.GetCurrentExercise<VR3DMeteorExercise>();
        _curScoreNum.text = exercise._CurrentScore.ToString();

        base.OnEnable();
    }

    protected override void OnDisable()
    {
        base.OnDisable();
    }

    public void OnReturn()
    {
        VR3DMeteorExercise exercise = GameStateController.Instance.GetCurrentExercise<VR3DMeteorExercise>();
        exercise.RequestEndGameHalfway();
        GameStateController.Instance.SwitchToGameEntry();
    }
}
