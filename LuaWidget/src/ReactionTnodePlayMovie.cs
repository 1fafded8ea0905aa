/*
 * A reaction node that plays a movie through a MobileMovieTexture when the reaction fires.
 * DoReaction calls StartPlayMovie, which hooks onFinished, shows the movie's renderers, loads its
 * sources from either the parent theater's item or this node's own fields, then starts playback.
 * When the movie ends, OnMovieFinish hides those renderers, reveals _ShowWhenFinished and leaves
 * fullscreen if it is on. Start registers OnDoubleTap with the BaseLogic instance and hides
 * _ShowWhenFinished, and OnDestroy removes both hooks.
 */
using UnityEngine;

/*
 * 用于显示一段动画，用于XX2012
 * */
public class ReactionTNodePlayMovie : ReactionTNodeBase
{
    public MMT.MobileMovieTexture _MovieEntity;
    public string _Star;
    public string _Pkg;
    public string _Movie;
    public string _Image;
    public string _Audio;
    public bool _ScaleByImage;
    public float _Scale;
    /// <summary>
    /// When true, sources come from _ParentTheater._Item; when false, the _Star, _Pkg, _Image,
    /// _Movie and _Audio fields are used.
    /// </summary>
    public bool _IsMovieInXMLConfig = true;

    /// <summary>
    /// Hidden in Start and activated once the movie finishes; null means nothing extra is shown.
    /// </summary>
    public GameObject _ShowWhenFinished = null;

    /// <summary>
    /// Unhook onFinished before destroying the movie object, and remove the double-tap handler
    /// registered in Start.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (null != _MovieEntity)
        {
            _MovieEntity.onFinished -= OnMovieFinish;
            Object.Destroy(_MovieEntity.gameObject);
        }
        if (null != GameStateController.Instance.GetLogicInstance<BaseLogic>())
        {
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnDoubleEvent(OnDoubleTap);
        }
    }

    protected override void Start()
    {
        base.Start();
        // Unlike OnDestroy, this assumes a BaseLogic instance already exists.
        GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnDoubleEvent(OnDoubleTap);

        if (_ShowWhenFinished)
        {
            _ShowWhenFinished.SetActive(false);
        }
    }

    private void OnMovieFinish(MMT.MobileMovieTexture sender)
    {
        if (null != _MovieEntity)
        {
            // Renderers are disabled rather than the object deactivated, so StartPlayMovie can
            // re-enable them for the next play.
            Renderer[] arr = _MovieEntity.gameObject.GetComponentsInChildren<Renderer>();
            foreach (Renderer sp in arr)
            {
                sp.enabled = false;
            }
        }
        if (_ShowWhenFinished)
        {
            _ShowWhenFinished.SetActive(true);
        }

        //退出全屏显示
        FullScreenMeshHelper fs = Object.FindObjectOfType<FullScreenMeshHelper>();
        // If the movie was expanded to fullscreen, releasing the mesh returns it to its normal
        // place when playback ends.
        if (null != fs && fs.fullscreen)
        {
            fs.ReleaseTargetMesh();
            return;
        }
    }

    /// <summary>
    /// Parameter format "scaleByImage:scale", e.g. "true:1.5"; only the exact "true" counts as
    /// true, and a bad scale makes Convert throw.
    /// </summary>
    public override void ParseParam(string s)
    {
        base.ParseParam(s);
        if (null != _ParamString)
        {
            // For "false:2" this sets _ScaleByImage to false and _Scale to 2; with no colon both
            // fields keep their earlier values.
            string[] arr = _ParamString.Split(':');
            if (arr.Length > 1)
            {
                // Case matters: "True:1" gives false.
                _ScaleByImage = "true" == arr[0] ? true : false;
                _Scale = System.Convert.ToSingle(arr[1], System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }

    void StartPlayMovie()
    {
        if (null != _MovieEntity)
        {
            // Remove then add, so repeated plays keep one handler and OnMovieFinish runs once.
            _MovieEntity.onFinished -= OnMovieFinish;
            _MovieEntity.onFinished += OnMovieFinish;
            if (null != _MovieEntity)
            {
                Renderer[] arr = _MovieEntity.gameObject.GetComponentsInChildren<Renderer>();
                foreach (Renderer sp in arr)
                {
                    sp.enabled = true;
                }
            }

            if (_IsMovieInXMLConfig)
            {
                _MovieEntity.SetResource(_ParentTheater._Item._StarName, _ParentTheater._Item._PkgName, _ParentTheater._Item._Image, _ParentTheater._Item._Video, _ParentTheater._Item._Audio, _ScaleByImage, _Scale);
            }
            else
            {
                _MovieEntity.SetResource(_Star, _Pkg, _Image, _Movie, _Audio, _ScaleByImage, _Scale);
            }
            // Stopping first means a movie that is already playing is halted before playback
            // starts again with the newly set resource.
            _MovieEntity.Stop();
            _MovieEntity.Play();
        }
    }

    public override void DoReaction(bool isAR = false)
    {
        base.DoReaction(isAR);
        StartPlayMovie();
    }

    /// <summary>
    /// Double tap toggles fullscreen for the movie, only outside AR; an inactive movie is not
    /// expanded.
    /// </summary>
    public void OnDoubleTap(TapGesture gesture)
    {
        // Fullscreen toggling is ignored entirely while the container is in AR state.
        if (_ParentTheater._ParentContainer._IsARState)
        {
            return;
        }
        FullScreenMeshHelper fs = GameObject.FindObjectOfType<FullScreenMeshHelper>();
        if (null != fs)
        {
            // A second double tap while fullscreen releases the mesh instead of expanding again.
            if (fs.fullscreen)
            {
                fs.ReleaseTargetMesh();
                return;
            }
            {
                MMT.MobileMovieTexture mmt = _MovieEntity;
                if (null != mmt && false == mmt.gameObject.activeInHierarchy)
                {
                    return;
                }
                if (null != mmt)
                {
                    fs.SetTargetMesh(mmt.transform);
                
                }
                else
                {
                    // When this node has no movie of its own, any MobileMovieTexture under the
                    // helper's object is expanded instead.
                    mmt = fs.gameObject.GetComponentInChildren<MMT.MobileMovieTexture>();
                    if (null != mmt)
                    {
                        fs.SetTargetMesh(mmt.transform);
                    }
                }
            }
        }
    }
}
