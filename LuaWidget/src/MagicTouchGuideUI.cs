/*
 * Shows a countdown in the guide label, with the sound and tween replayed for each of the four
 * labels. When the fourth timeout arrives, it starts the game in both the UI and the exercise.
 * Reset restarts the countdown each time the frame is enabled.
 */
using UnityEngine;

public class MagicTouchGuideUI : UIFrameBase {

    public UILabel _GuideLine;
    public UITweener _Tween;
    CrudeElapsedTimer _Timer = null;

    int _Count = 0;
    /// <summary>
    /// Indexes 0 to 3 of this array are shown in turn.
    /// </summary>
    private string[] nums = new string[] { "3", "2", "1", "G" };

    void Start()
    {
        Reset();
    }

    void OnEnable()
    {
        Reset();
    }

    /// <summary>
    /// Any countdown in progress is discarded, and the countdown starts again from the first label.
    /// </summary>
    private void Reset()
    {
        _Tween = this._GuideLine.gameObject.GetComponent<UITweener>();
        _Timer = null;
        _Count = 0;
        this._GuideLine.text = nums[_Count];
        OnStartCount();
    }

    public void OnStartCount()
    {
        MonoSingleton<SoundManager>.Instance.StartPlaySound("audio/base", "countdown");
        this._Timer = new CrudeElapsedTimer(1);

        _Tween.ResetToBeginning();
        _Tween.PlayForward();
    }

    private void Update()
    {
        if (_Timer != null)
        {
            _Timer.Advance(Time.deltaTime);
            if (_Timer.TimeOutCount > 0)
            {
                // Resetting the timer lets the same timer measure each interval.
                _Timer.Reset();
                _Count += 1;
                // Index 4 is reached after "G" has been shown for a full interval, so the game
                // starts then.
                if (_Count == 4)
                {
                    StartGame();
                }
                else
                {
                    CountOnce();
                }
            }
        }
    }

    public void CountOnce()
    {
        MonoSingleton<SoundManager>.Instance.StartPlaySound("audio/base", "countdown");
        this._GuideLine.text = nums[_Count];

        _Tween.ResetToBeginning();
        _Tween.PlayForward();
    }

    private void StartGame()
    {
        GameStateController.Instance.GetCurrentUI<MagicTouchUI>().StartGame();
        // The UI is switched before the exercise pushes its Playing state.
        GameStateController.Instance.GetCurrentExercise<MagicTouchExercise>().StartGame();
    }
}
