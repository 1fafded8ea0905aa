/*
 * Result frame that writes the photo count and the score into its two labels when SetResult is
 * called.
 */
using UnityEngine;

public class ARCharacterShotGameResultFrameUI : UIFrameBase
{
    public UILabel PhotoCount;
    public UILabel Score;

	void Start () {
	    
	}
	
	void Update () 
    {
	
	}

    public void SetResult(int count, int score)
    {
        PhotoCount.text =  count.ToString();
        Score.text = score.ToString();
    }
}
