/*
 * Guide frame that runs a countdown before play. OnStartCount hides the guide line, shows the
 * count label and starts a timer. Update advances that timer and calls CountOnce on each timeout,
 * which lowers the count, replays the label's tween and plays a sound. Reset runs on Start and on
 * each enable, and restores the count of 3 with no timer.
 */
using UnityEngine;

public class FlappyGuideFrameUI : UIFrameBase
{
    public UILabel _CountLabel;
    public UILabel _GuideLine;
    UITweener _Tween;
    CrudeElapsedTimer _Timer;
    int _Count = 3;
    void Start()
    {
        Reset();
    }

    void OnEnable()
    {
        Reset();
    }

    void Reset()
    {
        _Tween = _CountLabel.gameObject.GetComponent<UITweener>();
        _CountLabel.gameObject.SetActive(false);
        _GuideLine.gameObject.SetActive(true);
        _Timer = null;
        _Count = 3;
    }

    void Update()
    {
        // A null timer means the countdown has not begun, so nothing happens until OnStartCount.
        if(_Timer != null)
        {
            // Starting from 3, the label shows 3, then 2, 1 and 0 on three timeouts. The Update
            // after that calls StartGame.
            if(_Count == 0)
            {
                StartGame();
                return ;
            }
            _Timer.Advance(Time.deltaTime);
            if (_Timer.TimeOutCount > 0)
            {
                _Timer.Reset();
                CountOnce();
            }
        }
    }

    public void CountOnce()
    {
        MonoSingleton<SoundManager>.Instance.StartPlaySound("audio/base", "countdown");
        _Count--;
        _CountLabel.text = _Count.ToString();
        _Tween.ResetToBeginning();
        _Tween.PlayForward();
    }

    public void OnQuit()
    {
        GameStateController.Instance.GetCurrentExercise<FlappyExercise>().OnQuitExercise();
    }

    public void OnStartCount()
    {
        MonoSingleton<SoundManager>.Instance.StartPlaySound("audio/base", "countdown");
        _Timer = new CrudeElapsedTimer(1);
        _CountLabel.gameObject.SetActive(true);
        _CountLabel.text = _Count.ToString();
        _Tween.ResetToBeginning();
        _Tween.PlayForward();
        _GuideLine.gameObject.SetActive(false);
    }

    public void StartGame()
    {
        GameStateController.Instance.GetCurrentExercise<FlappyExercise>().Play();
    }
}
