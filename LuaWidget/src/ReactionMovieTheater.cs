/*
 * Runs a movie theater whose scene contains reaction nodes triggered by taps. Awake finds the
 * MobileMovieTexture and every ReactionTNodeBase child, keyed by _ID. SetItemData parses the item
 * parameter into movie scaling and per-node parameters, then sets the movie resource. Play
 * restarts the movie and lets each node show its guide effect. Taps raycast into the scene and
 * trigger the hit node, pinches move the camera, and the movie's finish event stops the theater
 * and releases the fullscreen mesh.
 */
using UnityEngine;
using System.Collections.Generic;
using MMT;

/// <summary>
/// 有触发事件的主影院
/// </summary>
public class ReactionMovieTheater : TheaterBase {
    protected AudioSource m_AudioSource;
    private Dictionary<int, ReactionTNodeBase> _ReactionNodes = new Dictionary<int, ReactionTNodeBase>();
    private string[] m_ParamArr;
    protected bool _ScaleBySrc;
    protected float _ScaleValue = 1f;

    protected MobileMovieTexture _MovieEntity = null;
    private float speed = 5.0f;

    protected override void Awake() {
        base.Awake();
        _MovieEntity = GetComponentInChildren<MobileMovieTexture>();
        m_AudioSource = GetComponent<AudioSource>();

        // Passing true includes inactive children. Nodes that share an _ID overwrite each other,
        // so the last one found wins.
        ReactionTNodeBase[] nodes = gameObject.GetComponentsInChildren<ReactionTNodeBase>(true);
        foreach (ReactionTNodeBase node in nodes)
        {
            _ReactionNodes[node._ID] = node;
        }
    }

    protected override void Start() {
        base.Start();
        // Removing the handler before adding it keeps it registered only once even if Start runs
        // again.
        _MovieEntity.onFinished -= OnMovieFinish;
        _MovieEntity.onFinished += OnMovieFinish;
    }

    protected void OnDestroy()
    {
        if (_MovieEntity != null)
        {
            _MovieEntity.onFinished -= OnMovieFinish;
            Destroy(_MovieEntity.gameObject);
        }
    }

    protected override void Update() {
        base.Update();
    }

    public override void Play(TheaterContainer container, ARShowConfig.StarRecgnizeItem item) {
        base.Play(container, item);
        // Stopping first makes Play start the movie from the beginning.
        _MovieEntity.Stop();
        _MovieEntity.Play();

        foreach (KeyValuePair<int, ReactionTNodeBase> kvp in _ReactionNodes)
        {
            kvp.Value.OnPlay(_IsARShow);
        }
    }

    public override void Stop() {
        base.Stop();
        _MovieEntity.Stop();
    }

    private void OnMovieFinish(MobileMovieTexture sender) {
        Stop();

        //全屏 + AR模式 返回SS图片
        FullScreenMeshHelper fullMesh = FindObjectOfType<FullScreenMeshHelper>();
        // Runs after the movie ends. A fullscreen mesh helper that is still in fullscreen mode has
        // its target mesh released.
        if(fullMesh!=null && fullMesh.fullscreen)
        {
            fullMesh.ReleaseTargetMesh();
            return;
        }
    }

    /// <summary>
    /// Format is "flag:scale|node0|node1...". The first segment sets scaling, and segment i goes to
    /// the node whose _ID is i-1, so node IDs are expected to run from 0 without gaps. For example
    /// "true:2|a|b" scales by source at 2, gives "a" to node 0 and gives "b" to node 1. Missing
    /// segments leave those nodes unchanged.
    /// </summary>
    void ParseParam(string param)
    {
        if (param != null)
        {
            m_ParamArr = param.Split('|');

            string[] arr1 = m_ParamArr[0].Split(':');
            if(arr1.Length >1)
            {
                _ScaleBySrc = arr1[0] == "true" ? true : false;
                _ScaleValue = System.Convert.ToSingle(arr1[1], System.Globalization.CultureInfo.InvariantCulture);
            }

            for (int i = 1; i <= _ReactionNodes.Count; i++)
            {
                if (m_ParamArr.Length > i)
                {
                    _ReactionNodes[i - 1].ParseParam(m_ParamArr[i]);
                }
            }
        }
    }

    protected override void SetItemData(ARShowConfig.StarRecgnizeItem item)
    {
        base.SetItemData(item);
        ParseParam(item._Param);

        _MovieEntity.SetResource(_Item._StarName, _Item._PkgName,
           _Item._Image, _Item._Video, _Item._Audio
           , _ScaleBySrc, _ScaleValue
           , false);
    }


    /// <summary>
    /// Pinch Gesture
    /// </summary>
    public override void OnPinch(PinchGesture gesture, Camera cam)
    {
        // Moves the camera along its own forward axis. With deltaTime 0.02, Delta 10 and speed 5,
        // d is 1 unit toward the scene; a negative Delta moves the camera back.
        float d = Time.deltaTime * gesture.Delta * speed;// Unity Time Time.deltaTime
        // Translate the game object in the desired direction and distance
        cam.transform.Translate(Vector3.forward * d);
    }

    /// <summary>
    /// Tap Gesture
    /// </summary>
    public override void OnTap(TapGesture gesture, Camera cam)
    {
        RaycastHit hit;
        hit = new RaycastHit();

        
        string[] layerStrings = { "ScenePhysics", "CharacterPhysics" };   // 射线检测
        LayerMask layerMask = LayerMask.GetMask(layerStrings);

        Camera gameCamera = CameraManager.Instance.mCurrentCamera;
        if (cam == null)
        {
            ATrace.LogError("CameraManager.Instance.mCurrentCamera Null : CharacterCommonState");
        }

        // Casts from the screen mouse position through the given camera, hitting only the two
        // layers above.
        bool isHit = Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition),
             out hit, float.PositiveInfinity, layerMask);

        if (isHit)
        {
            ReactionTNodeBase node = hit.collider.gameObject.GetComponent<ReactionTNodeBase>();
            // Only nodes registered by this theater react, so nodes of other theaters on the same
            // layers are ignored.
            if (node != null && _ReactionNodes.ContainsKey(node._ID))
            {
                _ReactionNodes[node._ID].DoReaction(_IsARShow);
            }
        }
    }
}
