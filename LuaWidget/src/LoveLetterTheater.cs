/*
 * Greeting theater built around a magnifying glass. In AR it loads the tracked image as a texture
 * onto ArImage and shows the Water layer on the mono camera. It also hides the text layer on the
 * non-AR camera, closes the glass switch and lets drags move the glass to the point hit on the
 * touch layer. Outside AR it shows the text layer, hides ArImage and passes taps to the base.
 * OnDestroy hides the Water layer again.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public class LoveLetterTheater : GreetingTheater
{
    /// <summary>
    /// Added to the glass's local x and y after each drag; its z joins y in the fixed depth.
    /// </summary>
    public Vector3 MagnifyOffset = Vector3.zero;

    public bool IsCanMoveMagnify = false;
    public float magnifydis = 6;

    public GameObject ArImage;

    [HideInInspector]
    public GameObject _MagnifyGlass;

    [HideInInspector]
    public GlassSwitch _GlassSwitch;

    /// <summary>
    /// Added into the glass's local z during a drag, next to the fixed -2.1.
    /// </summary>
    [HideInInspector]
    public float y;

    public string _TextLayerName = "CharacterPhysics";  

    public string _TouchLayerName = "VRUIPhysics";  

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if(_IsARShow){
            ARExerciseBase ex = GameStateController.Instance.GetCurrentExercise<ARExerciseBase>();
            if(ex != null){
                Camera monoCamera = ex.GetMonoCamera();
                // Undoes the Water layer that MonoCameraShowLayer turned on for AR.
                CameraHideLayer(monoCamera,"Water");
            }
        }
    }

    private void MonoCameraShowLayer(){
        ARExerciseBase ex = GameStateController.Instance.GetCurrentExercise<ARExerciseBase>();
        if(ex != null){
            Camera monoCamera = ex.GetMonoCamera();
            CameraShowLayer(monoCamera,"Water");
        }
    }

    public override void Play(TheaterContainer container , ARShowConfig.StarRecgnizeItem item )
    {
        base.Play(container,  item);
        // Must run first so that _MagnifyGlass, _GlassSwitch and _ParentContainer are set before
        // the AR and non-AR setup uses them.
        WidgetInit();
        // Dragging the glass is allowed only in AR.
        IsCanMoveMagnify = _IsARShow;
        if (_IsARShow)
        {
            StartCoroutine(LoadLocalArImage());
        }
        else
        {
            InitNoAr();
        }
    }

    public override void OnTap(TapGesture gesture, Camera cam)
    {
        if(!_IsARShow){
            base.OnTap(gesture,cam);
        }
    }

    IEnumerator LoadLocalArImage()
    {
        Material material = ArImage.GetComponent<MeshRenderer>().material;

        ARShowExercise ex = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
        
        if(ex != null){
            string fullImagePath = ex.GetTrackImagePath();

            WWW w = new WWW(fullImagePath);
            // Yields one frame at a time until the download finishes.
            while (!w.isDone)
            {
                yield return 0;
            }

            if (w.error == null && w.texture != null)
            {
                material.mainTexture = w.texture;
                var scale = _ParentContainer.transform.localScale.x;
                // Example: a 1000 by 500 image in a container with x scale 2 gives (50, 1, 25);
                // dividing by the scale keeps the world size the same for any container scale.
                ArImage.transform.localScale = new Vector3((float)w.texture.width, 1, (float)w.texture.height) / 10 / scale;

            }
        }

        // The layer and AR setup run even when there is no exercise or the load failed, leaving
        // the material unchanged.
        MonoCameraShowLayer();

        InitAr();
    }

    void WidgetInit()
    {
        if (_MagnifyGlass == null)
        {
            _MagnifyGlass = GameObject.Find("MagnifyGlass").gameObject;
        }

        if (_GlassSwitch == null)
        {
            _GlassSwitch = FindObjectOfType<GlassSwitch>();
        }

        InitContainer();
    }

    void InitAr()
    {
        CameraHideLayer(_ParentContainer._NoARCamera, _TextLayerName);

        _MagnifyGlass.SetActive(true);
        ArImage.SetActive(true);
        // The glass switch starts closed in AR; AnimatorOver can open it later.
        _GlassSwitch.Close();
    }

    void InitNoAr()
    {
        CameraShowLayer(_ParentContainer._NoARCamera, _TextLayerName);

        _MagnifyGlass.SetActive(true);
        ArImage.SetActive(false);
    }


    void InitContainer()
    {
        if (_ParentContainer == null)
        {
            _ParentContainer = MonoSingleton<TheaterManager>.Instance.CurrentContainer;
        }
    }

    public void CameraHideLayer(Camera camera, string layerName)
    {
        if (camera == null || string.IsNullOrEmpty(layerName))
        {
            ATrace.Log("CamerHideLayer error");
            return;
        }

        // Clears the layer's bit, for example layer 4 clears 16. An unknown name gives -1, and C#
        // masks the shift count, so 1 << -1 is bit 31.
        camera.cullingMask &= ~(1 << LayerMask.NameToLayer(layerName));
    }

    public void CameraShowLayer(Camera camera, string layerName)
    {
        if (camera == null || string.IsNullOrEmpty(layerName))
        {
            ATrace.Log("CamerHideLayer error");
            return;
        }
        // Sets the same bit that CameraHideLayer clears.
        camera.cullingMask |= (1 << LayerMask.NameToLayer(layerName));
    }

    public override void OnPinch(PinchGesture gesture, Camera cam)
    {
    }

    void Update()
    {
        if (_IsARShow)
        {
            var ex = GameStateController.Instance.GetCurrentExercise<ARExerciseBase>();
            if (ex != null)
            {
                // The axis is normalized, so this is 90 degrees about x while the mono camera is
                // on; the zero-angle case below is the identity rotation.
                if (ex.GetMonoCamera().enabled == true)
                {
                    transform.localRotation = Quaternion.AngleAxis(90, new Vector3(90, 0, 0));

                }
                else
                {
                    transform.localRotation = Quaternion.AngleAxis(0, new Vector3(0, 0, 0));
                }
            }
        }        
    }

    public override void OnDrag(DragGesture gesture, Camera cam)
    {
        if (!IsCanMoveMagnify)
        {
            return;
        }
        var wpos = GetWorldPos(GetCurCamera(), gesture.Position);
        // A miss returns Vector3.zero, so a real hit exactly at the origin is also ignored.
        if (wpos == Vector3.zero)
        {
            return;
        }
        _MagnifyGlass.transform.position = wpos;
        // The world position is set first; then the local x and y are shifted and the local z is
        // replaced by a fixed depth.
        _MagnifyGlass.transform.localPosition = new Vector3(_MagnifyGlass.transform.localPosition.x + MagnifyOffset.x, _MagnifyGlass.transform.localPosition.y + MagnifyOffset.y, -2.1f + y + MagnifyOffset.z);
    }

    public Vector3 GetWorldPos(Camera camera,Vector3 screenPos)
    {
        RaycastHit hit;
        hit = new RaycastHit();
        string[] layerName = new string[] {_TouchLayerName };
        LayerMask touchLayer = LayerMask.GetMask(layerName);
        bool isHit = Physics.Raycast(camera.ScreenPointToRay(screenPos), out hit, Mathf.Infinity, touchLayer);
        if (isHit)
        {
            return hit.point;
        }
        return Vector3.zero;
    }
}
