/*
 * Runs the game's screens and scoring. PrepareGame shows the guide, StartGame resets time, score
 * and combo and shows play, and OnShowResult shows the best combo and total. While playing, Update
 * drains the progress bar over TotalTime; roles report hits through AddCombo, and Candid landings
 * through ReSetCombo.
 */
using UnityEngine;

public class MagicTouchUI : GameUI
{
    public UISlider playProgerss;
    [HideInInspector]
    public float TotalTime=60;
    public UILabel playComboLabe;

    public UILabel resultComboLabel;
    public UILabel resultScoreLabel;
    TweenScale _Tween;
    void Start()
    {
        _Tween = playComboLabe.GetComponent<TweenScale>();
    }
    float curTime;
    int comboCount;
    int comboCountMax;
    int TotaSscore;
	void Update()
    {
        if (_playGame)
        {
            curTime += Time.deltaTime;
            // After 15 of 60 seconds the bar shows 0.75.
            playProgerss.value = 1.0f - curTime / TotalTime;
        }
    }
    bool _playGame = false;
    public void PrepareGame()
    {
        // The best combo is cleared here rather than in StartGame.
        comboCountMax = 0;
        Singleton<MagicTouchConfigMgr>.Instance.AddStage(true);
        mFrameCollection.Show("Guide");
    }
    public void StartGame()
    {
        _playGame = true; 
        curTime = 0;
        TotaSscore = 0;
        playComboLabe.enabled=false;
        mFrameCollection.Show("Play");
        ReSetCombo();
    }
    public void PauseGame()
    {
        MagicTouchExercise exerise = GameStateController.Instance.GetCurrentExercise<MagicTouchExercise>();
        exerise.PauseGame();
        _playGame = false;
    }

    public void ResumeGame()
    {
        MagicTouchExercise exerise = GameStateController.Instance.GetCurrentExercise<MagicTouchExercise>();
        exerise.ResumeGame();
        _playGame = true;
    }
    public void EndGame()
    {
        // Hands the accumulated score to the exercise to finish the round.
        GameStateController.Instance.GetCurrentExercise<MagicTouchExercise>().RequestEndGame(TotaSscore);
    }
    public void OnShowResult()
    {
        mFrameCollection.Show("Result");
        resultComboLabel.text = comboCountMax.ToString();
        resultScoreLabel.text = TotaSscore.ToString();
        
        _playGame = false;
    }
    public void Restart()
    {
        PrepareGame();
    }

    public void OnBack()
    {
        GameStateController.Instance.SwitchToGameEntry();
    }
    public void OnHalfBack()
    {
        MagicTouchExercise exerise = GameStateController.Instance.GetCurrentExercise<MagicTouchExercise>();
        exerise.RequestEndGameHalfway();
        GameStateController.Instance.SwitchToGameEntry();
    }
    public void AddCombo(int score)
    {
        // Every hit raises the combo and score. Once the combo reaches the config's current combo
        // value, AddStage(false) is called on that hit and on each later one while that still
        // holds. From 3 hits on, the label shows the count and its scale tween replays.
        comboCount += 1;
        if (comboCount > comboCountMax)
        {
            comboCountMax = comboCount;
        }
        if (comboCount >= Singleton<MagicTouchConfigMgr>.Instance.GetCurrentCombo())
        {
            Singleton<MagicTouchConfigMgr>.Instance.AddStage(false);
        }
        
        TotaSscore += score;
        
        if (comboCount >= 3)
        {
            playComboLabe.text = comboCount.ToString();
            playComboLabe.enabled = true;
            _Tween.ResetToBeginning();
            _Tween.PlayForward();
        }
    }

    public void ReSetCombo()
    {
        // Clears the streak but keeps comboCountMax, and hides the label.
        comboCount = 0;
        playComboLabe.enabled = false;
        Singleton<MagicTouchConfigMgr>.Instance.AddStage(true);
    }

}
