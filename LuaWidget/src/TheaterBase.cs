/*
 * Runs a single theater scene. On Awake it hides the scene's renderers and colliders and silences
 * its audio. TheaterContainer then calls Play, which sets item or template data, starts the
 * background clip, shows the media, plays the animator's Play state and fires every Show
 * transition. Stop reverses these steps and fires the Hide transitions. Subclasses override the
 * empty photo, text, reset and gesture hooks, and the container forwards each gesture together
 * with a camera. The recording helpers all work through a Moments Recorder on the container's
 * no-AR camera, so Record must run first because it is the only method here that adds that
 * component.
 */
using UnityEngine;
using System;
using voxeloid.vmd;
using Moments;

public class TheaterBase : MonoBehaviour
{
    public AudioClip _BGMClip;
    public Transform _OrgCameraTRS;
    public Transform _TextCameraPos;

    /// <summary>
    /// Optional; Play and Stop skip the animator calls when the object has no Animator.
    /// </summary>
    protected Animator _BaseAni;
    [HideInInspector]
    public ARShowConfig.StarRecgnizeItem _Item;
    [HideInInspector]
    public TheaterContainer _ParentContainer;
    /// <summary>
    /// Collected once in Awake and only from children active at that moment. Play fires those typed
    /// Show and Stop fires those typed Hide; Process ones are not fired here.
    /// </summary>
    protected TheaterTransitionBase[] _Transitions;
    [HideInInspector]
    public bool _IsARShow;

    protected virtual void Awake()
    {
        _BaseAni = GetComponent<Animator>();
        _Transitions = GetComponentsInChildren<TheaterTransitionBase>();        
        // Everything starts invisible, untouchable and silent, and stays so until Play turns
        // renderers and colliders back on.
        SetMediaEnable(gameObject, false);        
    }

    protected virtual void OnDestroy()
    {
        StopAllCoroutines();
    }

    protected virtual void Start()
    {

    }

    protected virtual void Update()
    {

    }

    protected virtual void OnEnable()
    {
        
    }

    protected virtual void OnDisable()
    {

    }
    
    public virtual void ShowPhoto()
    {
    }

    public virtual void TakePhoto()
    {
    }

    public virtual void OpenGallery()
    {
    }

    public virtual void ShowText(string str,bool completed = false)
    {
    }

    public virtual void ResetPosition()
    {

    }

    public virtual void Play(TheaterContainer container, ARShowConfig.StarRecgnizeItem item = null)
    {
        // Stored before anything else because GetCurCamera, the recorder methods and subclasses
        // read the container afterwards.
        _ParentContainer = container;
        if (_BGMClip != null)
        {
            MonoSingleton<SoundManager>.Instance.StartPlayMusic(_BGMClip, true);
        }
        // The container passes no item for a non-AR show, so the subclass fills template data
        // instead of item data.
        if (item != null)
        {
            SetItemData(item);
        }
        else
        {
            SetTemplateData();
        }

        // Media becomes visible only after the item or template data has been applied.
        SetMediaEnable(gameObject, true);

        if (_BaseAni)
        {
            _BaseAni.Play("Base Layer.Play");
        }

        if (_Transitions!=null)
        {
            foreach (var item2 in _Transitions)
            {
                if (item2._Type == TheaterTransitionBase.TTB_TYPE.TTBT_SHOW)
                {
                    item2.Play();
                }
            }
        }
    }

    protected virtual void SetTemplateData()
    {
    }

    public virtual void Stop()
    {
        if (_BGMClip != null)
        {
            // Music is stopped only when this theater has its own clip, so a theater without one
            // leaves the current music playing.
            MonoSingleton<SoundManager>.Instance.StopMusic();
        }
        if (_BaseAni)
        {
            _BaseAni.Play("Base Layer.Idle");
        }

        SetMediaEnable(gameObject, false);

        if (_Transitions != null)
        {
            foreach (var item2 in _Transitions)
            {
                if (item2._Type == TheaterTransitionBase.TTB_TYPE.TTBT_HIDE)
                {
                    item2.Play();
                }
            }
        }
    }

    public Camera GetCurCamera()
    {
        // Returns the AR exercise's mono camera only for an AR show whose mono camera is enabled.
        // In every other case, including when no exercise is current, it returns the container's
        // no-AR camera.
        if (_IsARShow)
        {
            ARExerciseBase ex = GameStateController.Instance.GetCurrentExercise<ARExerciseBase>();
            if (ex != null && ex.GetMonoCamera().enabled)
                return ex.GetMonoCamera();
        }

        return _ParentContainer._NoARCamera;
    }

    public void DestoryRecorder()
    {
        if (_ParentContainer != null)
        {
            Recorder rec = _ParentContainer._NoARCamera.GetComponent<Recorder>();
            if (rec != null)
                Destroy(rec);
        }
    }

    /// <summary>
    /// Reuses an existing Recorder or adds one, so repeated Record calls share a single component.
    /// </summary>
    public Moments.Recorder getRecoder(GameObject noArCamera)
    {
        Recorder rec = noArCamera.GetComponent<Recorder>();
        if (rec == null)
        {
            rec = noArCamera.AddComponent<Recorder>();
        }
        return rec;
    }

    public virtual void Record(System.Action recordDone)
    {
        if (_ParentContainer != null)
        {
            Moments.Recorder rec = getRecoder(_ParentContainer._NoARCamera.gameObject);
            // The callback is replaced on each call, so only the latest Record caller is notified.
            rec.OnRecordDone = recordDone;
            rec.Record();
        }
        else
        {
            ATrace.Log("OnRecord error _parentContainer is nil");
        }
    }

    public virtual void SaveRecord(System.Action<int, string> SaveDone)
    {
        if (_ParentContainer != null)
        {
            // Looks the Recorder up without adding one, so it relies on an earlier Record having
            // created it on the no-AR camera.
            Recorder rec = _ParentContainer._NoARCamera.GetComponent<Recorder>();
            rec.OnFileSaved = SaveDone;
            rec.SaveGifFrameToLocal();
        }
        else
        {
            ATrace.Log("OnRecord error _parentContainer is nil");
        }
    }

    public virtual void ProcessRecoderTexture(Recorder.OnLoadedFrameDelegate processDone)
    {
        if (_ParentContainer != null)
        {
            Recorder recoder = _ParentContainer._NoARCamera.GetComponent<Recorder>();
            // Runs as a coroutine on this behaviour, so OnDestroy's StopAllCoroutines cancels it.
            StartCoroutine(recoder.ProcessGifFrame(processDone));
        }
    }

    public virtual void Pause()
    {
        // The true argument includes sources on inactive children, so hidden parts are paused as
        // well.
        AudioSource[] clips = gameObject.GetComponentsInChildren<AudioSource>(true);
        for (int i = 0; i < clips.Length; i++)
        {
            clips[i].Pause();
        }
    }

    public virtual void Resume()
    {
        AudioSource[] clips = gameObject.GetComponentsInChildren<AudioSource>(true);
        for (int i = 0; i < clips.Length; i++)
        {
            clips[i].UnPause();
        }
    }

    /// <summary>
    /// Audio is only stopped on disable; enabling does not start sources, which is left to the
    /// animation (Resume only unpauses what Pause paused).
    /// </summary>
    protected virtual void SetMediaEnable(GameObject go, bool b)
    {
        // Inactive children are included, so parts that are switched off still carry the right
        // enabled flag when they are reactivated.
        Renderer[] renders = go.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renders.Length; i++)
        {
            renders[i].enabled = b;
        }

        var cols = go.GetComponentsInChildren<Collider>(true);
        for (int i = 0; i < cols.Length; ++i)
            cols[i].enabled = b;

        if (!b)
        {
            AudioSource[] clips = go.GetComponentsInChildren<AudioSource>(true);
            for (int i = 0; i < clips.Length; i++)
            {
                clips[i].Stop();
            }
        }
    }

    protected virtual void SetItemData(ARShowConfig.StarRecgnizeItem item)
    {
        // _Item is assigned only here, so an override that skips the base leaves _Item unset.
        _Item = item;
    }


    public virtual void OnDrag(DragGesture gesture, Camera cam)
    {

    }

    public virtual void OnPinch(PinchGesture gesture, Camera cam)
    {

    }

    public virtual void OnTap(TapGesture gesture, Camera cam)
    {

    }

    public virtual void OnFingerMotionEvent(FingerMotionEvent gesture, Camera cam)
    {

    }

    public virtual void OnFingerDownDelegate(FingerDownEvent gesture, Camera cam)
    {        
    }

    public virtual  void OnFingerUpDelegate(FingerUpEvent gesture, Camera cam)
    {
    }
}
