/*
 * Hosts one loaded theater. It loads the theater prefab through TheaterLoader by the item's mode
 * name, instantiates it, aligns the no-AR camera to the theater's anchor, then plays it and
 * notifies the caller. A state machine built in Awake tracks the viewing mode. Idle, AR and
 * Resuming turn the no-AR camera off, while NoAR and Leaving turn it on. Leaving eases the camera
 * back to its recorded pose and pushes NoAR when it exits, and Resuming pushes AR as it enters.
 * While enabled, it takes touch gestures from BaseLogic and forwards them to the theater with the
 * camera that matches the current view.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Sabresaurus.SabreCSG;
using TcpProto;

/// <summary>
/// Pushed first in MakeISM and again by Stop, so the no-AR camera is off whenever nothing is
/// playing.
/// </summary>
public class TheaterContainerIdleState : ISMState<TheaterContainer>
{
    public TheaterContainerIdleState(string name, TheaterContainer entity, 
        ISMStateMachine<TheaterContainer> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        mEntity.EnableNoARCamera(false);

        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        base.Execute();
    }
}

public class TheaterContainerARState : ISMState<TheaterContainer>
{
    public TheaterContainerARState(string name, TheaterContainer entity,
        ISMStateMachine<TheaterContainer> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        mEntity.EnableNoARCamera(false);

        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        base.Execute();
    }
}

/// <summary>
/// Used by LeaveImage after the camera has been copied to the AR camera's pose; the camera stays on
/// while it eases back to the theater's recorded view.
/// </summary>
public class TheaterContainerLeavingARState : ISMState<TheaterContainer>
{
    public TheaterContainerLeavingARState(string name, TheaterContainer entity, 
        ISMStateMachine<TheaterContainer> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        mEntity.EnableNoARCamera(true);

        return base.Enter();
    }

    public override void Exit()
    {
        // Pushed on exit, so once the easing finishes the machine moves to NoAR and the camera
        // stays on.
        mParentISM.Push("NoAR");

        base.Exit();
    }

    public override void Execute()
    {
        base.Execute();
    }

    protected override bool IsOver()
    {
        // Completion comes from UpdateNoARCamToOrg, which advances the camera one step per call
        // and returns true only near the recorded pose.
        return mEntity.UpdateNoARCamToOrg();
    }
}

/// <summary>
/// Used by BackImage after the camera has snapped back; it turns the no-AR camera off and pushes AR
/// from inside its own Enter.
/// </summary>
public class TheaterContainerResumingARState : ISMState<TheaterContainer>
{
    public TheaterContainerResumingARState(string name, TheaterContainer entity,
        ISMStateMachine<TheaterContainer> parentISM, int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        mEntity.EnableNoARCamera(false);
        mParentISM.Push("AR");

        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        base.Execute();
    }
}

public class TheaterContainerNoARState : ISMState<TheaterContainer>
{
    public TheaterContainerNoARState(string name, TheaterContainer entity, ISMStateMachine<TheaterContainer> parentISM,
        int priority)
        : base(name, entity, parentISM, priority, new string[] { "Exclusive" })
    {
    }

    public override bool Enter()
    {
        mEntity.EnableNoARCamera(true);

        return base.Enter();
    }

    public override void Exit()
    {
        base.Exit();
    }

    public override void Execute()
    {
        base.Execute();
    }
}



public class TheaterContainer : MonoBehaviour
{
    public delegate void OnTheaterLoadedDelegate(TheaterBase t);

    /// <summary>
    /// True from Awake until a load finishes. Update drives the progress bar only while it is set.
    /// </summary>
    public bool _Loading = true;
    TheaterBase _TheaterEntity;
    public LoadingProgressController _LoadingController;
    /// <summary>
    /// Awake sets it to clear depth only, so it draws over earlier cameras. Its pose is moved by
    /// the methods below and by gesture handlers such as TheaterMovable.
    /// </summary>
    public Camera _NoARCamera;
    public ARShowConfig.StarRecgnizeItem _ItemInfo;
    /// <summary>
    /// Set from outside through SetIsARState. OnLoadedTheater plays by this value rather than the
    /// one given to Show, and OnTap picks the AR camera by it.
    /// </summary>
    public bool _IsARState;

    public ISMStateMachine<TheaterContainer> mISM;

    /// <summary>
    /// The camera's local pose that SetNoARCamToOrg and the Leaving easing return to. It is taken
    /// in Start and replaced after a load when the theater has a camera anchor.
    /// </summary>
    Vector3 _OrgCamLocalPos;
    Quaternion _OrgCamLocalRot;
    string _CurName = string.Empty;
    /// <summary>
    /// Lerp rate per second; see UpdateNoARCamToOrg.
    /// </summary>
    float _MoveSpeed = 5;
    /// <summary>
    /// Identifies the current load to TheaterLoader so that OnDisable and OnDestroy can cancel it.
    /// </summary>
    long _CurrentLoadingTick;

    /// <summary>
    /// Throttle state for SendScanPhotoInfoToServer: the last stamp sent and the item name it was
    /// for. Zero means nothing has been sent yet.
    /// </summary>
    private long lastSendTime = 0;
    string lastSendPackName = string.Empty; 
    void OnDestroy()
    {
        if (_TheaterEntity != null)
        {
            Destroy(_TheaterEntity.gameObject);
        }
        BaseLoader<TheaterLoader>.Instance.StopLoad(_CurrentLoadingTick);

        StopAllCoroutines();
        
        MonoSingleton<SoundManager>.Instance.StopSound();
        MonoSingleton<SoundManager>.Instance.StopMusic();
    }


    void OnEnable()
    {
        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnDragEvent(OnDrag);
        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnPinchEvent(OnPinch);
        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnTapEvent(OnTap);
        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnFingerMotionEvent(OnFingerMotionEvent);
        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnFingerDownEvent(OnFingerDownDelegate);
        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnFingerUpEvent(OnFingerUpDelegate);
    }

    void OnDisable()
    {
        // The logic instance may be missing, in which case unregistering is skipped; the pending
        // load is cancelled in either case.
        if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
        {
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnDragEvent(OnDrag);
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnPinchEvent(OnPinch);
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnTapEvent(OnTap);
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnFingerMotionEvent(OnFingerMotionEvent);
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnFingerDownEvent(OnFingerDownDelegate);
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnFingerUpEvent(OnFingerUpDelegate);
        }

        BaseLoader<TheaterLoader>.Instance.StopLoad(_CurrentLoadingTick);

    }

    protected void Awake()
    {
        _Loading = true;
        // Clearing depth only lets the theater render on top of whatever earlier cameras drew,
        // such as a camera feed.
        _NoARCamera.clearFlags = CameraClearFlags.Depth;
        // The machine has to exist before Update or any Show runs, and it starts in Idle.
        MakeISM();
    }

    protected void Start()
    {
        // Start runs after Awake, so this records the prefab's own camera pose; OnLoadedTheater
        // may overwrite it.
        _OrgCamLocalPos = _NoARCamera.transform.localPosition;
        _OrgCamLocalRot = _NoARCamera.transform.localRotation;
    }

    protected void Update()
    {
        if (mISM != null)
        {
            mISM.Update();
        }

        //显示当前加载进度
        if (_LoadingController != null)
        {
            // Queried every frame while loading, by the item's mode name.
            if (_Loading)
            {
                _LoadingController.SetProgress(BaseLoader<TheaterLoader>.Instance.GetLoadingProgress(_ItemInfo._Mode));
            }
        }
    }

    public TheaterBase GetEntity()
    {
        return _TheaterEntity;
    }

    void MakeISM()
    {
        mISM = new ISMStateMachine<TheaterContainer>(this);
        mISM.CreateAndAdd<TheaterContainerIdleState>("Idle", this);
        mISM.CreateAndAdd<TheaterContainerARState>("AR", this);
        mISM.CreateAndAdd<TheaterContainerNoARState>("NoAR", this);
        mISM.CreateAndAdd<TheaterContainerLeavingARState>("Leaving", this);
        mISM.CreateAndAdd<TheaterContainerResumingARState>("Resuming", this);

        mISM.Push("Idle");
    }

    void SendScanPhotoInfoToServer(ARShowConfig.StarRecgnizeItem data)
    {
        // Sends a scan statistic at most once per item name per short interval. The stamp is the
        // current local time formatted as yyyyMMddHHmmss and parsed as a number. A repeat of the
        // same name is sent only when that number exceeds the last one by more than 10, so within
        // one minute a send at second 05 allows the next from second 16. The first send and any
        // change of name always go out.
        bool issend = false;
        System.DateTime now = System.DateTime.Now;
        long curTime = long.Parse(now.ToString("yyyyMMddHHmmss"));
        if (lastSendTime == 0)
        {
            issend = true;
        }
        else if(lastSendPackName != data._Name)
        {
            issend = true;
        }
        else if (lastSendPackName == data._Name && (lastSendTime + 10 < curTime))
        {
            issend = true;
        }
        Debug.LogWarning("curTime:" + curTime);
        if (!issend)
        {
            return;
        }
        Debug.LogWarning("send curTime:" + curTime);
        // User items report the current search id and the item index. Other items report the
        // index-package entry for the current id plus the loaded zip's name, and nothing is sent
        // when no zip is loaded.
        if (data._isUser)
        {            
            StatisticalDataHelp.SendUserScanInfoToServer(Singleton<ARBagsMgr>.Instance._CurSearchID, data._Index.ToString(), data._Name, "1",true,true);
        }
        else
        {
            ARShowConfig.IndexPkg pkg = Singleton<ARShowConfig>.Instance.GetIndexPkg();
            if (pkg._ItemCollection.ContainsKey(Singleton<ARShowConfig>.Instance.CurCosId))
            {
                ARShowConfig.IndexPkgItem starItem = pkg._ItemCollection[Singleton<ARShowConfig>.Instance.CurCosId];

                if (BaseLoader<ZipLoader>.Instance.zipData != null)
                {
                    StatisticalDataHelp.SendScanStarImageInfoToServer(starItem._Name, BaseLoader<ZipLoader>.Instance.zipData.name, data._Image);
                }
            }
            else
            {
                Debug.LogError("indexpkg error! error pkg is : " + data._PkgName);
            }
        }

        // The stamp and name are updated even when the non-user branch sent nothing, so a failed
        // lookup still delays repeats for that name.
        lastSendTime = curTime;
        lastSendPackName = data._Name;
    }

    /// <summary>
    /// An AR show passes the item to the theater, records the template name for sharing, reports
    /// the scan, then pushes AR or NoAR according to isarstate. A non-AR show plays with no item,
    /// so the theater uses template data, and it always pushes NoAR. Without a loaded theater only
    /// the loading bar appears, but the state is still pushed.
    /// </summary>
    void Play(bool isarstate, bool isarshow)
    {
        if (isarshow)
        {           

            if (_TheaterEntity != null)
            {
                _TheaterEntity._IsARShow = isarshow;
                SetLoadingState(false);
                _TheaterEntity.Play(this, _ItemInfo);
                MonoSingleton<ShareSDKHelper>.Instance._curTempName = _ItemInfo._Mode;

                SendScanPhotoInfoToServer(_ItemInfo);
            }
            else
            {
                SetLoadingState(true);
            }

            if (isarstate)
            {
                mISM.Push("AR");
            }
            else
            {
                mISM.Push("NoAR");
            }
        }
        else
        {
            if (_TheaterEntity != null)
            {
                _TheaterEntity._IsARShow = isarshow;
                SetLoadingState(false);
                _TheaterEntity.Play(this);
            }
            else
            {
                SetLoadingState(true);
            }

            mISM.Push("NoAR");
            
        }
    }

    void Stop()
    {
        SetLoadingState(false);
        if (_TheaterEntity)
        {
            _TheaterEntity.Stop();
        }

        // Idle turns the no-AR camera off on entry.
        mISM.Push("Idle");
    }


    public void SetData(ARShowConfig.StarRecgnizeItem item)
    {
        _ItemInfo = item;
    }

    void SetLoadingState(bool b)
    {
        _Loading = b;
        // Assumes _LoadingController is assigned.
        _LoadingController.gameObject.SetActive(b);
    }

    OnTheaterLoadedDelegate _OnLoaded;
    public void Show(bool isarstate, bool isarshow, OnTheaterLoadedDelegate cb)
    {
        if (!isarstate)
        {
            // For a non-AR view the camera is switched on at once, before any load finishes.
            EnableNoARCamera(true);
        }
        if (_TheaterEntity == null)
        {
            SetLoadingState(true);
            // The second StartLoadTheater argument receives isarshow, and it reaches
            // OnLoadedTheater as the play parameter.
            StartCoroutine(StartLoadTheater(_ItemInfo._Mode, isarshow, cb));
        }
        else
        {
            Play(isarstate, isarshow);
        }

    }

    public void Hide()
    {
        SetLoadingState(false);
        Stop();
    }

    public void TakePhoto()
    {
        if (_TheaterEntity)
        {
            _TheaterEntity.TakePhoto();
        }
    }

    public void OpenGallery()
    {
        if (_TheaterEntity)
        {
            _TheaterEntity.OpenGallery();
        }
    }

    public void ShowPhoto()
    {
        if (_TheaterEntity)
        {
            _TheaterEntity.ShowPhoto();
        }
    }

    public IEnumerator StartLoadTheater(string name, bool isarshow, OnTheaterLoadedDelegate cb)
    {
        _OnLoaded = cb;
        _Loading = true;
        _CurName = name;
        // The tick is generated before StartLoad so the load can be cancelled by OnDisable or
        // OnDestroy; the lowered name is passed as both of the first two arguments.
        _CurrentLoadingTick = BaseLoader<TheaterLoader>.Instance.GenerateTick();
        yield return StartCoroutine(BaseLoader<TheaterLoader>.Instance.StartLoad(
            name.ToLower(), name.ToLower(), _CurrentLoadingTick, OnLoadedTheater, isarshow));
    }


    void OnLoadedTheater(object obj, object param)
    {
        // A null result leaves _Loading true and the loading bar visible; nothing is instantiated
        // or played.
        if (obj == null)
        {
            ATrace.Log("OnLoadedTheater obj is null");
            return;
		}

		_Loading = false;

		Debug.Log("OnTheaterLoaded");
        GameObject go = obj as GameObject;

        if (go != null)
        {
            string cosName = param as string;   

            GameObject inst = Instantiate(go);
            _TheaterEntity = inst.GetComponent<TheaterBase>();

            MiscUtility.ChangeTransformParentZero(transform, _TheaterEntity.transform, true);

            //添加处理出相机内粒子特效的处理 
            ParticleSystem[] particles = inst.GetComponentsInChildren<ParticleSystem>();
            // Only the x component of the container's scale is applied to each particle system.
            foreach (var item2 in particles)
            {
                MiscUtility.SetParticleScale(item2, this.transform.localScale.x);
            }


            if (_TheaterEntity._OrgCameraTRS != null)
            {               
                // Parenting to the anchor and zeroing the local pose copies the anchor's pose.
                // Assigning the container back as parent keeps that world pose, so the recorded
                // local pose becomes the anchor's pose relative to this container.
                _NoARCamera.transform.parent = _TheaterEntity._OrgCameraTRS;
                _NoARCamera.transform.localPosition = Vector3.zero;
                _NoARCamera.transform.localRotation = Quaternion.identity;
                _NoARCamera.transform.parent = transform;//挂点需要还原回来，因为还原是靠这个的
                _OrgCamLocalPos = _NoARCamera.transform.localPosition;
                _OrgCamLocalRot = _NoARCamera.transform.localRotation;
            }

            bool isarshow = (bool)param;
            // Plays by _IsARState rather than by Show's isarstate, so SetIsARState must be called
            // before the load completes.
            Play(_IsARState, isarshow);

            if (_OnLoaded != null)
            {
                // Called only after a successful load and Play, with the new theater.
                _OnLoaded(_TheaterEntity);
            }
        }
    }

    public void SetIsARState(bool value)
    {
        _IsARState = value;
    }

    public virtual void LeaveImage(Camera srcCam)
    {
        // The no-AR camera starts at the AR camera's world pose, and the Leaving state then eases
        // it toward the recorded view.
        SetNoARCamToMono(srcCam);
        mISM.Push("Leaving");
    }

    public virtual void BackImage()
    {
        // Snaps back immediately, whereas the return after LeaveImage is eased over several
        // frames.
        SetNoARCamToOrg();
        mISM.Push("Resuming");

        if (null != _TheaterEntity)
            _TheaterEntity.ResetPosition();
    }

    public void EnableNoARCamera(bool b)
    {
        if (_NoARCamera != null)
        {
            _NoARCamera.gameObject.SetActive(b);
            if (b)
            {
                // Only enabling registers the camera with CameraManager; disabling just
                // deactivates it.
                MonoSingleton<CameraManager>.Instance.SetCamera(_NoARCamera, null, null);
            }
        }
    }

    public void SetNoARCamToMono(Camera srcCam)
    {
        _NoARCamera.transform.position = srcCam.transform.position;
        _NoARCamera.transform.rotation = srcCam.transform.rotation;
    }

    public void SetNoARCamToOrg()
    {
        _NoARCamera.transform.localPosition = _OrgCamLocalPos;
        _NoARCamera.transform.localRotation = _OrgCamLocalRot;
    }

    public bool UpdateNoARCamToOrg()
    {
        // Each call moves position and rotation toward the recorded pose by deltaTime*speed of the
        // remaining gap; at 50 frames per second that is 0.02*5 = 0.1. A 1-unit gap therefore
        // shrinks as 0.9^n and first drops below 0.1 after 22 calls.
        _NoARCamera.transform.localPosition = Vector3.Lerp(_NoARCamera.transform.localPosition,
            _OrgCamLocalPos, Time.deltaTime * _MoveSpeed);
        _NoARCamera.transform.localRotation = Quaternion.Lerp(_NoARCamera.transform.localRotation,
            _OrgCamLocalRot, Time.deltaTime * _MoveSpeed);

        float dis = Vector3.Distance(_NoARCamera.transform.localPosition, _OrgCamLocalPos);
        float dot = Quaternion.Dot(_NoARCamera.transform.localRotation, _OrgCamLocalRot);
        // The absolute dot accepts both q and -q, which represent the same rotation. 0.95 is the
        // closeness tolerance for rotation, and 0.1 is the tolerance for distance.
        if (dis < 0.1f && Mathf.Abs(dot) > 0.95f)
        {
            return true;
        }

        return false;
    }

    public void SetCameraInputPos()
    {
        // Uses the same anchor trick as after a load, but leaves the recorded original pose
        // unchanged, so later returns still go to the load-time view. Requires a loaded theater.
        if (_TheaterEntity._TextCameraPos != null)
        {
            _NoARCamera.transform.parent = _TheaterEntity._TextCameraPos;
            _NoARCamera.transform.localPosition = Vector3.zero;
            _NoARCamera.transform.localRotation = Quaternion.identity;
            _NoARCamera.transform.parent = transform;
        }
    }

    void OnDrag(DragGesture gesture)
    {
        if(_TheaterEntity)
        {
            _TheaterEntity.OnDrag(gesture, _NoARCamera);
        }
    }

    void OnPinch(PinchGesture gesture)
    {
        if(_TheaterEntity)
        {
            _TheaterEntity.OnPinch(gesture, _NoARCamera);
        }
    }

    protected void OnTap(TapGesture gesture)
    {
        if (_TheaterEntity)
        {
            if (_IsARState)
            {
                // In the AR state taps use the AR exercise's mono camera and are dropped when no
                // exercise is current; the other gestures always use the no-AR camera.
                ARExerciseBase ex = GameStateController.Instance.GetCurrentExercise<ARExerciseBase>();
                if (null != ex)
                    _TheaterEntity.OnTap(gesture, ex.mMonoCamera.gameObject.GetComponent<Camera>());
            }
            else
            {
                _TheaterEntity.OnTap(gesture, _NoARCamera);
            }
			
        }
    }

    protected void OnFingerMotionEvent(FingerMotionEvent gesture)
    {
        if (_TheaterEntity)
        {
            _TheaterEntity.OnFingerMotionEvent(gesture, _NoARCamera);
        }
    }

    protected  void OnFingerDownDelegate(FingerDownEvent gesture)
    {
        if (_TheaterEntity)
        {
			_TheaterEntity.OnFingerDownDelegate(gesture, _NoARCamera);
        }
    }

    protected void OnFingerUpDelegate(FingerUpEvent gesture)
    {
        if (_TheaterEntity)
        {
			_TheaterEntity.OnFingerUpDelegate(gesture, _NoARCamera);
        }
    }

}
