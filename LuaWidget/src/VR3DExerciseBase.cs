/*
 * Base for VR exercises. It forces landscape, replaces the old main camera with the Camera on
 * _3dCamera, takes the GyroscopeCameraController from that same object, and lets the user choose
 * the 3D mode. _3dCamera must be assigned before Start.
 */
using UnityEngine;


public class VR3DExerciseBase : ExerciseBase
{
    public GyroscopeCameraController _CameraController;
    public s3dCamera _3dCamera;

    public override string GetSelfName()
    {
        return "vr3dexercisebase";
    }

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();
        Screen.orientation = ScreenOrientation.LandscapeLeft;

        MonoSingleton<CameraManager>.Instance.DestroyOldMainCamera();
        MonoSingleton<CameraManager>.Instance.SetCamera(_3dCamera.gameObject.GetComponent<Camera>(), null, null);
        _CameraController = _3dCamera.gameObject.GetComponent<GyroscopeCameraController>();
        _3dCamera.gameObject.GetComponent<Camera>().ResetAspect();
        _3dCamera.GetComponent<s3dCamera>().LetUserSet3dMode();
    }


}
