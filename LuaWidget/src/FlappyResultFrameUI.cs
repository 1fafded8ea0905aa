/*
 * Result frame that writes the current exercise's score into its label each time it is enabled,
 * before the base enable logic runs. Its return action requests a halfway end of the game and then
 * stops the exercise.
 */
using UnityEngine;

public class FlappyResultFrameUI : UIFrameBase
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
        FlappyExercise ex = GameStateController.Instance.GetCurrentExercise<FlappyExercise>();
        _curScoreNum.text = ex._CurrentScore.ToString();

        base.OnEnable();
    }
    protected override void OnDisable()
    {
        base.OnDisable();
    }

    public void OnReturn()
    {
        FlappyExercise ex = GameStateController.Instance.GetCurrentExercise<FlappyExercise>();
        ex.RequestEndGameHalfway();
        GameStateController.Instance.GetCurrentExercise<FlappyExercise>().Stop();
    }
}
