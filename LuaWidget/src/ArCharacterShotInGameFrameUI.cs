/*
 * In-game HUD refreshed every frame from the current exercise: the time slider shows the fraction
 * of the turn left, the ready label appears while the camera is ready, and the score label tracks
 * the current score. SetFoundLost toggles the tracking-lost alert, and OnReturn stops the
 * exercise.
 */
using UnityEngine;

public class ARCharacterShotInGameFrameUI : UIFrameBase
{
    public UILabel _FinishCount;
    public UILabel _LostAlert;
    public UISlider _TimeProgress;
    public UISlider _AngProgress;
    public UILabel _ReadyShow;

    public override bool EnableGlobalEvent
    {
        get
        {
            return true;
        }
    }

    void Update()
    {
        ARCharacterShotExercise exercise = GameStateController.Instance.GetCurrentExercise<ARCharacterShotExercise>();
        // Time left over total time: a _Time of 8000 with 2 seconds elapsed gives (8 - 2) / 8 =
        // 0.75.
        _TimeProgress.value = (exercise._CurrentShotData._Time/1000f - exercise._Timer.ElapsedTime )/ (exercise._CurrentShotData._Time / 1000f);

        if (exercise.IsCameraReady())
        {
            _ReadyShow.gameObject.SetActive(true);
        }
        else
        {
            _ReadyShow.gameObject.SetActive(false);
        }

        _FinishCount.text = exercise._CurrentScore.ToString();

    }

    public void SetFoundLost(bool found)
    {
        if (found)
        {
            _LostAlert.gameObject.SetActive(false);
        }
        else
        {
            _LostAlert.gameObject.SetActive(true);
        }
    }

    public void OnReturn()
    {
        GameStateController.Instance.GetCurrentExercise<ARCharacterShotExercise>().Stop();
    }
}
