using UnityEngine;

/// <summary>
/// What BaseEffectMgr keeps for a running effect: whom to tell when it ends, and its play time
/// (0 = no time limit).
/// </summary>
public class CallBackData
{
    public GameObject _Target;
    public string _MethodName;
    public float _Time;
    public float _StartTime;

    public CallBackData(GameObject target, string methodName, float time)
    {
        _Target = target;
        _MethodName = methodName;
        _Time = time;
        _StartTime = Time.time;
    }
}
