/*
 * Singleton that tracks the main, 2D-UI and 3D-UI cameras and drives camera behaviour through a
 * state machine of named modes. Awake builds the machine with six states and pushes "Free", and
 * Unity's Update, LateUpdate and FixedUpdate calls are forwarded to it. Most To*Mode methods push
 * their state only when the machine does not already contain it. The input methods AddDelta, Zoom
 * and MannualPathSeekAdd reach their state only while it is present and do nothing otherwise. The
 * UI event masks captured in SetCamera are what SetUIEventEnable later restores.
 */
using UnityEngine;

public class CameraManager : MonoSingleton<CameraManager> {


    [HideInInspector]
    public Camera mCurrentCamera;

    [HideInInspector]
    public Camera mCurrent2DUICamera;

    [HideInInspector]
    public Camera mCurrent3DUICamera;

    [HideInInspector]
    public CameraBoundry mCurrentBoundry;

    /// <summary>
    /// States are created once in MakeISM and later looked up by these same string names, so a name
    /// typed differently elsewhere finds no state.
    /// </summary>
    public ISMStateMachine<CameraManager> mISM;
    /// <summary>
    /// These hold the UI cameras' event masks as read in SetCamera, so that SetUIEventEnable(true)
    /// can put them back after they were set to zero; they stay 0 until SetCamera finds a camera.
    /// </summary>
    private int UI2DLayerMask;
    private int UI3DLayerMask;

    protected void MakeISM()
    {
        mISM = new ISMStateMachine<CameraManager>(this);
        mISM.CreateAndAdd<CameraManagerFreeState>("Free", this);
        mISM.CreateAndAdd<CameraManagerFree2DState>("Free2D", this);
        mISM.CreateAndAdd<CameraManagerLockState>("Lock", this);
        mISM.CreateAndAdd<CameraManagerPathMannualState>("PathMannual", this);
        mISM.CreateAndAdd<CameraManagerToPathTargetState>("PathTarget", this);
        mISM.CreateAndAdd<CameraManagerSmoothFollowState>("SmoothFollow", this);


        // A boundary assigned in the inspector is applied here, after the states exist, so the
        // Free2D state receives it before any mode is entered.
        if(mCurrentBoundry != null)
        {
            SetBoundry(mCurrentBoundry);
        }

        // "Free" is the first state pushed, so it sits beneath every mode pushed later.
        mISM.Push("Free");
    }

    void Awake()
    {
        MakeISM();
    }

    /// <summary>
    /// The UI slots are nulled so the next SetCamera searches the scene again, because that search
    /// fills only slots that are still null.
    /// </summary>
    public void ClearCamera()
    {
        mCurrentCamera = null;
        mCurrent2DUICamera = null;
        mCurrent3DUICamera = null;
        ToFreeMode();
    }

    public void DestroyOldMainCamera()
	{
        if(mCurrentCamera != null)
		{
            GameObject.DestroyImmediate(mCurrentCamera.gameObject);
		}
	}

    /// <summary>
    /// An explicit camera wins. A null UI argument does not clear a previously stored UI camera;
    /// the scene search below fills only slots that are still empty.
    /// </summary>
    public void SetCamera(Camera mainCam = null, Camera UI2DCam = null, Camera UI3DCam = null)
    {
        if(mainCam == null)
        {
            mCurrentCamera = Camera.main;
        }
        else
        {
            mCurrentCamera = mainCam;
        }

        if(UI2DCam!=null)
        {
            mCurrent2DUICamera = UI2DCam;

        }

        if(UI3DCam != null)
        {
            mCurrent3DUICamera = UI3DCam;
        }

		UICamera[] cams = GameObject.FindObjectsOfType<UICamera>();
        foreach (UICamera cam in cams)
        {
            // A UICamera with a LoadingUI anywhere below it is skipped, so the loading screen's
            // camera is never taken as a UI camera.
            if (cam.gameObject.GetComponentInChildren<LoadingUI>() != null) //loadingui
                continue;
			
            // Orthographic cameras go to the 2D slot and perspective cameras to the 3D slot. The
            // first one of each kind in FindObjectsOfType order is kept.
            if (cam.GetComponent<Camera>().orthographic)
            {
                if (mCurrent2DUICamera == null)
                    mCurrent2DUICamera = cam.GetComponent<Camera>();
            }
            else
            {
                if (mCurrent3DUICamera == null)
                    mCurrent3DUICamera = cam.GetComponent<Camera>();
            }
        }

        // Reading the mask here expects a UICamera component on the same GameObject as the stored
        // camera.
        if (mCurrent2DUICamera)
        {
            UICamera uiCmp = mCurrent2DUICamera.gameObject.GetComponent<UICamera>();
            UI2DLayerMask = uiCmp.eventReceiverMask;
        }

        if (mCurrent3DUICamera)
        {
            UICamera uiCmp = mCurrent3DUICamera.gameObject.GetComponent<UICamera>();
            UI3DLayerMask = uiCmp.eventReceiverMask;
        }

        ToFreeMode();
    }

    /// <summary>
    /// Passing false sets each UI camera's event mask to 0, so it takes no UI events. Passing true
    /// restores the masks saved by the last SetCamera.
    /// </summary>
    public void SetUIEventEnable(bool b)
    {
        if (mCurrent2DUICamera)
        {
            UICamera uiCmp = mCurrent2DUICamera.gameObject.GetComponent<UICamera>();
            if (b)
            {
                uiCmp.eventReceiverMask = UI2DLayerMask;
            }
            else
            {
                uiCmp.eventReceiverMask = 0;
            }
        }

        if (mCurrent3DUICamera)
        {
            UICamera uiCmp = mCurrent3DUICamera.gameObject.GetComponent<UICamera>();
            if (b)
            {
                uiCmp.eventReceiverMask = UI3DLayerMask;
            }
            else
            {
                uiCmp.eventReceiverMask = 0;
            }
        }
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

    protected void FixedUpdate()
    {
        if (mISM != null)
        {
            mISM.FixedUpdate();
        }
    }

    /// <summary>
    /// Exiting the machine on destroy lets the active states run their exit logic.
    /// </summary>
    void OnDestroy()
    {
        if (mISM != null)
        {
            mISM.Exit();
        }
    }

    /// <summary>
    /// Moves mCurrentCamera to the boundary's born position, so a camera must already be set. It
    /// also gives the boundary to the Free2D state for its own movement handling.
    /// </summary>
    public void SetBoundry(CameraBoundry boundry)
    {
        mCurrentBoundry = boundry;
        mCurrentCamera.gameObject.transform.position = boundry.vBornPosition;
        if(mISM!=null)
        {
            CameraManagerFree2DState f2dstate = mISM.GetFromDic<CameraManagerFree2DState>("Free2D");
            if(f2dstate != null)
            {
                f2dstate.mBoundry = boundry;
            }
        }
    }

    #region state change
    /// <summary>
    /// The ContainsState check stops repeated calls from pushing the same state again.
    /// </summary>
    public void ToFreeMode()
    {
        if(!mISM.ContainsState("Free"))
        {
            CameraManagerFreeState fState = mISM.GetFromDic<CameraManagerFreeState>("Free");
            mISM.Push("Free");
        }
    }

    public void ToFree2DMode()
    {
        if (!mISM.ContainsState("Free2D"))
        {
            CameraManagerFree2DState fState = mISM.GetFromDic<CameraManagerFree2DState>("Free2D");
            mISM.Push("Free2D");
        }
    }

    public void ToLockMode()
    {
        if (!mISM.ContainsState("Lock"))
        {
            mISM.Push("Lock");
        }
    }

    /// <summary>
    /// The animator is set on the stored state before the push, so it is in place when the state is
    /// entered. If PathMannual is already present, the new animator is ignored.
    /// </summary>
    public void ToPathMannualMode(CameraPathAnimator ani)
    {
        if (!mISM.ContainsState("PathMannual"))
        {
            CameraManagerPathMannualState pmState = mISM.GetFromDic<CameraManagerPathMannualState>("PathMannual");
            pmState.SetAnimator(ani);
            mISM.Push("PathMannual");
        }
    }

    /// <summary>
    /// Unlike the other switches, this one also updates the target when the state is already
    /// present, so the camera can be redirected mid-move.
    /// </summary>
    public void ToPathTargetMode(Vector3 pos, Quaternion rot, float speed)
    {
        if (!mISM.ContainsState("PathTarget"))
        {
            CameraManagerToPathTargetState pmState = mISM.GetFromDic<CameraManagerToPathTargetState>("PathTarget");
            pmState.SetTarget(pos, rot, speed);
            mISM.Push("PathTarget");
        }
        else
        {
            CameraManagerToPathTargetState pmState = mISM.GetFromDic<CameraManagerToPathTargetState>("PathTarget");
            pmState.SetTarget(pos, rot, speed);
        }
    }

    /// <summary>
    /// Panning in Free2D also stops target tracing, so manual input takes over from following.
    /// </summary>
    public void AddDelta(Vector2 dt)
    {
        if (mISM.ContainsState("Free2D"))
        {
            CameraManagerFree2DState f2dstate = mISM.GetState<CameraManagerFree2DState>("Free2D");
            f2dstate.AddDelta(dt);
            f2dstate.StopTraceTarget();
        }

    }
    public void Zoom(float factor)
    {
        if (mISM.ContainsState("Free2D"))
        {
            CameraManagerFree2DState f2dstate = mISM.GetState<CameraManagerFree2DState>("Free2D");
            f2dstate.Zoom(factor);
        }
    }

    public void MannualPathSeekAdd(float factor)
    {
        if (mISM.ContainsState("PathMannual"))
        {
            CameraManagerPathMannualState f2dstate = mISM.GetState<CameraManagerPathMannualState>("PathMannual");
            f2dstate.SeekDelta(factor);
        }
    }

    /// <summary>
    /// The target is set on the stored state instance, and that same instance is then pushed. There
    /// is no ContainsState check here.
    /// </summary>
    public void ToSmoothFollow(Transform t)
    {
        CameraManagerSmoothFollowState fState = mISM.GetFromDic<CameraManagerSmoothFollowState>("SmoothFollow");
        fState.SetTarget(t);
        mISM.Push(fState);
    }

    #endregion

    #region layer

    /// <summary>
    /// Builds a one-bit mask from the layer index and ORs it into the culling mask; for example,
    /// layer 8 gives 1&lt;&lt;8 = 256. A null camera or an empty name is logged and the mask is
    /// left unchanged.
    /// </summary>
    public void CameraShowLayer(Camera camera, string layerName)
    {
        if(camera == null || string.IsNullOrEmpty(layerName))
        {
            ATrace.Log("CamerHideLayer error");
            return;
        }
        var layer = 1 << LayerMask.NameToLayer(layerName);
        camera.cullingMask |= layer;
    }

    public void CameraHideLayer(Camera camera, string layerName)
    {
        if (camera == null || string.IsNullOrEmpty(layerName))
        {
            ATrace.Log("CamerHideLayer error");
            return;
        }
        // Inverting the bit makes the AND clear only that layer; for layer 8, ~256 keeps every
        // other bit as it was.
        var layer = ~(1 << LayerMask.NameToLayer(layerName));
        camera.cullingMask &= layer;
    }

    #endregion
}
