using UnityEngine;

/// <summary>
/// Shared flag that GameEntryUI sets while rotating an object, blocking board moves until cleared.
/// </summary>
public class TouchMgr : Singleton<TouchMgr>
{
    private bool _isTouched;

    public void Enter()
    {
        _isTouched = true;
    }

    public bool Get()
    {
        return _isTouched;
    }

    public void Clear()
    {
        _isTouched = false;
    }
}
