using UnityEngine;

/// <summary>
/// Shows a level as stars: the first l toggles are on and the rest are off.
/// </summary>
public class UIStarToggleCollection : MonoBehaviour
{

    private UIToggle[] _ToggleList;

    private int _CurrentLv;

    void Awake()
    {
        _ToggleList = GetComponentsInChildren<UIToggle>(true);
    }

    void Start ()
    {
        // Start applies the current level (0 by default), so a SetLv call made between Awake and Start is
        // kept.
        SetLv(_CurrentLv);
	}

    void Update ()
    {
	
	}

    public void SetLv(int l)
    {
        _CurrentLv = l;
        for (int i = 0; i < _ToggleList.Length; i++)
        {
            UIToggle t = _ToggleList[i];
            // With 5 toggles, l 2 turns on indices 0 and 1. l 0 clears them all, and a value above
            // 5 turns them all on.
            if (i+1 <= l)
            {
                t.value = true;
            }
            else
            {
                t.value = false;
            }
            ;
        }
    }
}
