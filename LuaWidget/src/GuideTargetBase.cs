/*
 * Marks an object as the target of the guide steps listed in _StepIDList. A target starts locked
 * and unlocks when enabled, and the guide checks the lock before accepting a click on it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideTargetBase : MonoBehaviour 
{
    public List<int> _StepIDList;

    [HideInInspector]
    public bool _IsLock = true;

	// Use this for initialization
	protected virtual void Start () 
    {
	
	}
	
	// Update is called once per frame
    protected virtual void Update () 
	{
	    
	}

    protected virtual void OnEnable()
    {
        _IsLock = false;
    }

    public bool IsStepTarget(int stepID)
    {
        foreach (int id in _StepIDList)
        {
            if (id == stepID)
            {
                return true;
            }
        }

        return false;
    }

    public Vector2 GetSceneScreenSpacePosition()
    {
        // The depth is dropped; only screen x and y are kept.
        Vector3 v3 = MonoSingleton<CameraManager>.Instance.mCurrentCamera.WorldToScreenPoint(this.transform.position);
        return new Vector2(v3.x, v3.y);
    }

    #region OperationState
    public virtual void DoEndGuideStep() { }
    #endregion
}
