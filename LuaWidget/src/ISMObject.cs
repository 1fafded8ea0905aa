using UnityEngine;

/// <summary>
/// A MonoBehaviour that owns a state machine: MakeISM builds mISM, and Update and LateUpdate drive
/// it once it exists.
/// </summary>
public class ISMObject<T> : MonoBehaviour where T : MonoBehaviour
{
    public ISMStateMachine<T> mISM;

    protected virtual void MakeISM()
    {
    }

    protected void Start()
    {
    }

    protected void Update()
    {
        if (mISM != null)
        {
            mISM.Update();
        }
    }

    protected void LateUpdate()
    {
        if (mISM != null)
        {
            mISM.LateUpdate();
        }
    }
}
