/*
 * In-game frame that reads the current exercise each frame and shows breath and blood as sliders
 * and the score as text. Its return action stops the exercise.
 */
using UnityEngine;

public class FlappyInGameFrameUI : UIFrameBase
{
    public UISlider _BreathProgress;
    public UISlider _BloodProgress;
    public UILabel _Score;

    public override bool EnableGlobalEvent
    {
        get { return true; }
    }

    void Update()
    {
        FlappyExercise ex = GameStateController.Instance.GetCurrentExercise<FlappyExercise>();
        // Each slider value is the current amount divided by the difficulty's full amount, e.g. 3
        // of 6 gives 0.5.
        _BreathProgress.value = ex._MainRole._CurrentBreathTime / ex._Difficulty._BreathTime;
        _BloodProgress.value = ex._MainRole._CurrentBlood / ex._Difficulty._Blood;
        _Score.text = ex._CurrentScore.ToString();
    }

    public void OnReturn()
    {
        GameStateController.Instance.GetCurrentExercise<FlappyExercise>().Stop();

    }
}
