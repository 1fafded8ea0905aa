/*
 * Gaze-driven switch for a gyroscope camera view: each time the camera's pick ray newly lands on
 * this object's collider, the trigger flips between its "On" and "Off" children and reports the
 * new state to _ToggleCallback. A two-state machine drives this. The exclusive "Out" state is
 * pushed first, polls Pick on each Update and pushes "In" on a hit; entering "In" calls Toggle,
 * and "In" pushes "Out" once the ray leaves. Staying gazed at therefore toggles only once. Every
 * LateUpdate moves the trigger so it keeps its starting offset around the camera's horizontal
 * heading.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class GyroscopeCameraEventTrigger : MonoBehaviour
{
    public delegate void EventTriggerDelegate(bool toggle);
    GameObject _ToggleObjectOn;
    GameObject _ToggleObjectOff;
    bool _CurrentOnOff;

    public EventTriggerDelegate _ToggleCallback;
    ISMStateMachine<GyroscopeCameraEventTrigger> mISM;

    public GyroscopeCameraController _ParentGyroCamera;
    Vector2 _ScreenCenterPoint = Vector2.zero;

    Vector3 _OrgPos;
    // Use this for initialization
    void Start()
    {
        // Children named "On" and "Off" must exist, otherwise Start throws here. _CurrentOnOff
        // starts false, so Off is shown first.
        _ToggleObjectOn = transform.Find("On").gameObject;
        _ToggleObjectOff = transform.Find("Off").gameObject;
        _ToggleObjectOff.SetActive(!_CurrentOnOff);
        _ToggleObjectOn.SetActive(_CurrentOnOff);
        _OrgPos = transform.localPosition;

        if (_ParentGyroCamera == null)
        {
            _ParentGyroCamera = GetComponentInParent<GyroscopeCameraController>();
        }

        _ScreenCenterPoint = new Vector2(Screen.width / 2, Screen.height / 2);

        MakeISM();
    }

    // Update is called once per frame
    void Update()
    {
        if (mISM != null)
            mISM.Update();
    }

    /// <summary>
    /// The camera's forward is flattened onto the ground plane so only its yaw is followed.
    /// Translate works in local space after the rotation, so the starting offset is rotated too.
    /// With _OrgPos (0, 0, 5), the trigger sits 5 units ahead along the camera's flattened heading,
    /// relative to the parent.
    /// </summary>
    void LateUpdate()
    {
        Vector3 dirOnPlane = Vector3.ProjectOnPlane(_ParentGyroCamera.transform.forward, Vector3.up);
        transform.localPosition = Vector3.zero;
        Quaternion q = Quaternion.LookRotation(dirOnPlane, Vector3.up);
        transform.localRotation = q;

        transform.Translate(_OrgPos);
    }

    void MakeISM()
    {
        mISM = new ISMStateMachine<GyroscopeCameraEventTrigger>(this);
        GyroTriggerInCollider triggerIn = mISM.CreateAndAdd<GyroTriggerInCollider>("In", this);

        GyroTriggerOutCollider triggerOut = mISM.CreateAndAdd<GyroTriggerOutCollider>("Out", this);

        mISM.Push("Out");
    }

    public void Toggle()
    {
        _CurrentOnOff = !_CurrentOnOff;
        _ToggleObjectOff.SetActive(!_CurrentOnOff);
        _ToggleObjectOn.SetActive(_CurrentOnOff);

        if (_ToggleCallback != null)
        {
            _ToggleCallback(_CurrentOnOff);
        }
    }

    public GyroscopeCameraController GetParentCamera()
    {
        return _ParentGyroCamera;
    }

    /// <summary>
    /// A hit counts only on the VRUIPhysics layer, and only when the hit collider's name equals
    /// this object's name, so another object with the same name also counts.
    /// </summary>
    public bool Pick(out RaycastHit hitInfo)
    {

        string[] nameLayers = new string[] { "VRUIPhysics" };

        hitInfo = new RaycastHit();
        if (_ParentGyroCamera.Pick(out hitInfo, nameLayers) && hitInfo.collider.name == gameObject.name)
        {
            return true;
        }

        return false;
    }
}

public class GyroTriggerInCollider : ISMState<GyroscopeCameraEventTrigger>
{

    public GyroscopeCameraEventTrigger.EventTriggerDelegate _Callback;

    public GyroTriggerInCollider(string name, GyroscopeCameraEventTrigger entity, ISMStateMachine<GyroscopeCameraEventTrigger> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { STATE_FLAG_EXCLUSIVE })
    {
    }

    public override bool Enter()
    {
        mEntity.Toggle();

        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        RaycastHit hit;
        if (!GetEntity().Pick(out hit))
        {
            mParentISM.Push("Out");
        }
        base.Execute();
    }
}

public class GyroTriggerOutCollider : ISMState<GyroscopeCameraEventTrigger>
{
    public GyroTriggerOutCollider(string name,
        GyroscopeCameraEventTrigger entity,
        ISMStateMachine<GyroscopeCameraEventTrigger> parentISM,
        int priority)
        : base(name, entity, parentISM, priority, new string[] { STATE_FLAG_EXCLUSIVE })
    {
    }

    public override bool Enter()
    {

        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        RaycastHit hit;
        if (GetEntity().Pick(out hit))
        {
            mParentISM.Push("In");
        }

        base.Execute();
    }

    public override void LateExecute()
    {
        base.Execute();
    }
}
