/*
 * Ties the VR scene together. Once each mini character finishes loading, the other one is added to
 * its AI as a parameter object; each frame the camera pick explodes any Meteor hit on
 * "ScenePhysics"; and the gyroscope trigger toggles camera movement.
 */
using UnityEngine;

public class VR3DCharacterExercise : VR3DExerciseBase
{
    public GyroscopeCameraEventTrigger _Trigger;
    public VR3DMiniCharacterController _MainCharacter;
    public VR3DMiniCharacterController _MainAnimal;

    public override string GetSelfName()
    {
        return "vr3dcharacter";
    }

    void Start()
    {
        base.Start();
        // Handlers must be attached before loading completes, since each controller raises
        // OnLoadedEvent from its load callback, after its state machine and AI exist.
        _MainCharacter.OnLoadedEvent += OnLoadedCharacter;
        _MainAnimal.OnLoadedEvent += OnLoadedAnimal;
        _Trigger._ToggleCallback = ToggleCameraSpeed;
    }
    void OnLoadedCharacter(GameObject go, object param)
    {
        _MainCharacter.mISM.AI.AddParamObject(_MainAnimal.gameObject);
    }

    void OnLoadedAnimal(GameObject go, object param)
    {
        _MainAnimal.mISM.AI.AddParamObject(_MainCharacter.gameObject);
    }
    void OnDestroy()
    {
        _Trigger._ToggleCallback = null;

        // Leaving the scene resets the screen to portrait.
        Screen.orientation = ScreenOrientation.Portrait;
    }

    void Update()
    {

        string[] filterLayers = { "ScenePhysics" };
        RaycastHit hit;
        if (_CameraController.Pick(out hit, filterLayers))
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
            _CameraController.SetMoveSpeed(0);
        }
    }


}
