/*
 * Temporarily takes over a mesh transform and shows it stretched across the screen through a child
 * orthographic camera, then puts it back. SetTargetMesh saves the mesh's parent, local transform
 * and layer, reparents it under this object, moves it to the "FullScreen" layer, sizes it and
 * turns the camera on. ReleaseTargetMesh reverses those steps and adjusts cameras on any enclosing
 * TheaterContainer and on the current ARShowExercise. Update re-runs SetScale whenever the screen
 * size changes. Start must run before either public method, because it finds the camera that they
 * and SetScale use.
 */
using UnityEngine;

public class FullScreenMeshHelper : MonoBehaviour
{
    [HideInInspector]
    public Transform _TargetMesh;

    /// <summary>
    /// Holds the mesh's state from before SetTargetMesh so ReleaseTargetMesh can restore it;
    /// _Parent is nulled again on release.
    /// </summary>
    private Transform _Parent;
    private Vector3 _OrgScale = Vector3.one;
    private Vector3 _OrgPosition = Vector3.zero;
    private Quaternion _OrgRotation = Quaternion.identity;

    private int _OrgLayer;

    Camera _Camera;

    /// <summary>
    /// Last seen screen size; Update compares against it so SetScale runs only when the size
    /// changes, for example on rotation.
    /// </summary>
    private int _SW;
    private int _SH;

    ScreenOrientation _Orientation;

    [HideInInspector]
    public bool fullscreen = false;
	void Start ()
    {
        _SW = Screen.width;
        _SH = Screen.height;

        _Orientation = Screen.orientation;

        _Camera = GetComponentInChildren<Camera>();
        // The camera stays off until a mesh is handed over.
        _Camera.gameObject.SetActive(false);
        SetScale();
	}

	void Update ()
    {
        {
            if (_SW == Screen.width && _SH == Screen.height)
                return;

            _SW = Screen.width;
            _SH = Screen.height;

            SetScale();
        }
	}


    void SetScale()
    {
        if (_TargetMesh == null)
        {
            return;
        }

        // The mesh is sized in its x-z plane, so its aspect is lossy x over lossy z, compared
        // against the screen's width over height.
        float resolutionratio = (float)Screen.width / (float)Screen.height;
        float targetratio = _TargetMesh.lossyScale.x / _TargetMesh.lossyScale.z;

        // orthographicSize is half the view height, so size 5 on a 1920x1080 screen gives a view
        // 10 units high and about 17.78 wide.
        float camwidth = (_Camera.orthographicSize * 2.0f) * resolutionratio;
        float camheight = _Camera.orthographicSize * 2.0f;

        // plane scale 10
        float basescale = 10.0f;

        Vector3 parscale = Vector3.one * basescale;
        if (_Parent != null)
        {
            parscale = _Parent.lossyScale * basescale;
        }

        // A mesh wider than the screen keeps the full view width and takes its height from the
        // saved x:z ratio; otherwise it keeps the full height. Example: view 17.78x10 and original
        // scale 16x9 (ratio 1.78, not greater), so width becomes 10*16/9 = 17.78.
        if (targetratio > resolutionratio)
        {
            camheight = camwidth * _OrgScale.z / _OrgScale.x;
        }
        else
        {
            camwidth = camheight * _OrgScale.x / _OrgScale.z;
        }

        // The divisor of 10 turns view units into scale, since a Unity plane spans 10 units at
        // scale 1; y is left at 1.
        _TargetMesh.localScale = new Vector3(camwidth / basescale, 1.0f, camheight / basescale);
    }

  

    /// <summary>
    /// When t is null, no takeover happens, but orientation is still unlocked and the double-tap
    /// handler is still registered.
    /// </summary>
    public void SetTargetMesh(Transform t)
    {
        // allow rotation
        Screen.orientation = ScreenOrientation.AutoRotation;

        if (t != null)
        {

            _TargetMesh = t;

            _Parent = _TargetMesh.parent;

            // Captured before the reparent call changes the transform, so the release restores the
            // values it had under its own parent.
            _OrgScale = _TargetMesh.localScale;
            _OrgPosition = _TargetMesh.localPosition;
            _OrgRotation = _TargetMesh.localRotation;

            MiscUtility.ChangeTransformParentZeroNoScale(transform, _TargetMesh);

            // The original layer is saved before the recursive change so that ReleaseTargetMesh
            // can put it back.
            _OrgLayer = _TargetMesh.gameObject.layer;
            MiscUtility.SetLayerRecuresive(_TargetMesh, "FullScreen");
            SetScale();

            // open camera
            _Camera.gameObject.SetActive(true);

            fullscreen = true;

        }

        // Hooks the empty OnDoubleTap handler, which ReleaseTargetMesh unhooks.
        if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
        {
            GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnDoubleEvent(OnDoubleTap);
        }
    }

    /// <summary>
    /// Needs an earlier SetTargetMesh with a non-null mesh, since _TargetMesh is used without a
    /// check.
    /// </summary>
    public void ReleaseTargetMesh()
    {
        // force portrait
        Screen.orientation = ScreenOrientation.Portrait;

        MiscUtility.SetLayerRecuresive(_TargetMesh, _OrgLayer);

        _TargetMesh.parent = _Parent;
        _TargetMesh.localScale = _OrgScale;
        _TargetMesh.localPosition = _OrgPosition;
        _TargetMesh.localRotation = _OrgRotation;

        _Camera.gameObject.SetActive(false);



        // The lookup runs after the mesh is back under its original parent, so it finds the
        // container it came from.
        TheaterContainer container = _TargetMesh.gameObject.GetComponentInParent<TheaterContainer>();

        if (container != null)
        {
            container.EnableNoARCamera(true);
        }

        ARShowExercise arexercise = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
        if (arexercise != null)
        {
            arexercise.EnableMonoCamera(false);
        }


        fullscreen = false;

        if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
        {
            GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnDoubleEvent(OnDoubleTap);
        }

        // Clearing these makes later SetScale calls return early until another mesh is set.
        _Parent = null;
        _TargetMesh = null;
    }

    public void OnDoubleTap(TapGesture gesture)
    {
    }
}
