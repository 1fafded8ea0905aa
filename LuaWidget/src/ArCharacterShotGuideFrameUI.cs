/*
 * Runs the countdown before a round. Reset, on start and on enable, hides the count label, shows
 * the guide text and clears the timer. OnStartCount starts a repeating one-second timer and shows
 * 3, and each timeout plays a sound, decrements the count and replays the label tween. When the
 * count reaches 0, Update calls Play on the exercise.
 */
using UnityEngine;

public class ARCharacterShotGuideFrameUI : UIFrameBase
{
    public UILabel _CountLabel;
    public UILabel _GuideLine;
    int _Count = 3;
    UITweener _Tween;
    CrudeElapsedTimer _Timer;

	void Start () 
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
        if (_Timer != null)
        {
            // Checked before advancing, so StartGame is called on the frame after the label shows
            // 0 and on every later frame, with Play ignoring the repeats.
            if (_Count == 0)
            {
                StartGame();
                return;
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
        GameStateController.Instance.GetCurrentExercise<ARCharacterShotExercise>().OnQuitExercise();
    }

    public void OnStartCount()
    {
        MonoSingleton<SoundManager>.Instance.StartPlaySound("audio/base", "countdown"); 
        _Timer = new CrudeElapsedTimer(1f);
        _CountLabel.gameObject.SetActive(true);
        _CountLabel.text = _Count.ToString();
        _Tween.ResetToBeginning();
        _Tween.PlayForward();

        _GuideLine.gameObject.SetActive(false);
    }

    public void StartGame()
    {
        GameStateController.Instance.GetCurrentExercise<ARCharacterShotExercise>().Play();
    }
}
