/*
 * Character with a single Common state whose loaded model can be given a replacement animator
 * controller and can hold objects at its wrists.
 */
using UnityEngine;

public class SimpleCharacterBehavior : CharacterBehavior
{
    public string _BundleName;
    public RuntimeAnimatorController _ControllerAsset;
    private Transform _Lefthand;
    private Transform _Righthand;

    protected override void MakeISM()
    {
        mISM = new ISMStateMachine<CharacterBehavior>(this);
        mISM.CreateAndAdd<CharacterCommonState>("Common", this);

        mISM.Push("Common");
    }

    protected new void Start()
    {
        base.Start();
    }

    protected void OnAllLoaded(object go, object param)
    {
        // Hides every renderer under this object, inactive children included.
        SetRendererEnable(gameObject, false);
    }

    protected override void OnLoaded(object go, object param)
    {
        // The wrist bones are found by name before the base load handling runs; RightHandTake and
        // LeftHandTake parent objects to them.
        _Lefthand = MiscUtility.FindTransformRecursive(this.transform, "Wrist_L");
        _Righthand = MiscUtility.FindTransformRecursive(this.transform, "Wrist_R");

        base.OnLoaded(go, param);

        //替换Animator
        Animator _Animator = mCharacterObject.GetComponent<Animator>();
        // The controller is swapped only when an asset is assigned and the loaded model has an
        // Animator on its root object.
        if (_ControllerAsset != null && _Animator != null)
            _Animator.runtimeAnimatorController = _ControllerAsset;
    }

    private void SetRendererEnable(GameObject go, bool b)
    {
        Renderer[] rs = go.GetComponentsInChildren<Renderer>(true);
        foreach (Renderer mr in rs)
        {
            mr.enabled = b;
        }
    }

    public void RightHandTake(GameObject go)
    {
        MiscUtility.ChangeTransformParentZero(_Righthand, go.transform, true);
    }

    public void LeftHandTake(GameObject go)
    {
        MiscUtility.ChangeTransformParentZero(_Lefthand, go.transform, true);
    }
}
