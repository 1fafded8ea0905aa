/*
 * Result frame that shows a photo count and a score as text. Its back action ends the current
 * flappy exercise halfway and then switches to the game entry.
 */
using UnityEngine;

public class FlappyGameResultFrameUI : UIFrameBase
{
    public UILabel PhotoCount;

    public UILabel Score;

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void SetResult(int count, int score)
    {
        PhotoCount.text = count.ToString();
        Score.text = score.ToString();
    }

    public void OnBack()
    {
        FlappyExercise _EXSkinEffectSimulator = GameStateController.Instance.GetCurrentExercise<FlappyExercise>();
        _EXSkinEffectSimulator.RequestEndGameHalfway();
        GameStateController.Instance.SwitchToGameEntry();
    }
}
