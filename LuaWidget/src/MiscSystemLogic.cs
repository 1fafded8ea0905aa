/*
 * Loads the level named by the current scene event ID, and does nothing when that ID is empty.
 * After loading, it keeps the first MiscSystemBase found in the scene. SetCurrentExercise can
 * replace that reference, and GetCurrentMiscSystem returns it cast to the requested type, or null
 * when the type does not match.
 */
using UnityEngine;

/*! 功能: 区域handler, 可以独立场景，也可摆放在一个场景根据需求使用
*/
public class MiscSystemLogic : BaseLogic 
{
    [HideInInspector]
    MiscSystemBase _MiscSystemBase;

    [HideInInspector]
    public string _MiscSystemName = string.Empty;

    public MiscSystemLogic()
    {

    }

    protected override void Start() 
    {
        base.Start();

        _MiscSystemName = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneEventID;
        if (_MiscSystemName != string.Empty)
        {
            BaseLoader<MisicSystemLoader>.Instance.StartLoadLevel(_MiscSystemName, OnLevelLoaded, string.Empty, true, false);        
        }
    }

    void OnLevelLoaded(object obj, object param)
    {
        _MiscSystemBase = GameObject.FindObjectOfType(typeof(MiscSystemBase)) as MiscSystemBase;
    }

    public void SetCurrentExercise(MiscSystemBase misc)
    {
        _MiscSystemBase = misc;
    }

    public T GetCurrentMiscSystem<T>() where T : MiscSystemBase
    {
        return _MiscSystemBase as T;
    }
}
