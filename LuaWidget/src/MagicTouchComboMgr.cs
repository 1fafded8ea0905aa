/*
 * Keeps the total score and hit count plus a current combo streak. Finger up and down reset the
 * streak through Clear.
 */
using UnityEngine;

public class MagicTouchComboMgr : MonoSingleton<MagicTouchComboMgr>
{
    private int _curComboCount;
    private int _totalScore;

    private int _totalCount;

    public void Init()
    {
        _totalScore = 0;
        _totalCount = 0;
    }

    public void Clear()
    {
        _curComboCount = 0;
    }

    void Combo()
    {
        ATrace.Log(_curComboCount);
    }

    private void ShowCount()
    {
        // The combo is only logged once more than one score has been added overall.
        if (_totalCount > 1)
        {
            Combo();
        }
        else
        {
        }
    }
    public int GetComboCount()
    {
        return _curComboCount;
    }
    public void AddScore(int score)
    {
        _totalScore += score;
        _totalCount++;
        _curComboCount++;
        ShowCount();
    }

    public int GetTotalScore()
    {
        return _totalScore;
    }
}
