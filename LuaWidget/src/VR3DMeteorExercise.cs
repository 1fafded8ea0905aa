/*
 * Meteor game: each Update casts the camera's pick ray on the ScenePhysics layer and explodes any
 * meteor it hits, with score. Meteor's own dead flag keeps a meteor from scoring twice. The gaze
 * trigger's toggle sets the camera move speed to 0.6 or 0, and OnDestroy detaches that callback
 * and restores portrait.
 */
using UnityEngine;

public class VR3DMeteorExercise : VR3DExerciseBase
{

    [HideInInspector]
    public int _CurrentScore = 0;
    [HideInInspector]
    public int socre;
    public GyroscopeCameraEventTrigger _Trigger;

    public override string GetSelfName()
    {
        return "vr3dmeteor";
    }

    void Awake()
    {
        base.Awake();
    }

    void Start()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        base.Start();
        _Trigger._ToggleCallback = ToggleCameraSpeed;
    }

    void OnDestroy()
    {
        _Trigger._ToggleCallback = null;
        Screen.orientation = ScreenOrientation.Portrait;
    }

    void Update()
    {
        RaycastHit hit;
        string[] nameLayers = new string[] { "ScenePhysics" };
        if (_CameraController.Pick(out hit, nameLayers))
        {
            Meteor meteor = hit.collider.gameObject.GetComponent<Meteor>();
            if (meteor != null)
            {
                meteor.Explosion(true);
            }
        }
    }

    public void ToggleCameraSpeed(bool toggle)
    {
        if (toggle)
        {
            _CameraController.SetMoveSpeed(0.6f);
        }
        else
        {
            _CameraController.SetMoveSpeed(0f);
        }
    }

    /// <summary>
    /// The default adds 1; each meteor passes its own score of 100.
    /// </summary>
    public void AddScore(int num = 1)
    {
        _CurrentScore += num;
    }


}
