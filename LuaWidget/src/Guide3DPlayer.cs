/*
 * Singleton that places one of two pet characters at an edge of the current camera's view and
 * plays its enter or leave animation. The Play and Hide methods all go through SetGameObject2WPos,
 * which turns a screen edge into a world position at depth 10, mirrors the model's scale for the
 * left and top edges, and turns it toward the camera. Both load callbacks deactivate their
 * character, so it stays invisible until a Play call activates it again.
 */
using UnityEngine;

public class Guide3DPlayer : MonoSingleton<Guide3DPlayer>
{
    PetCharacterBehavior _LittleFans;
    PetCharacterBehavior _Rabbit;

    public enum ENUMSCREENPOS
    {
        ESP_LEFT,
        ESP_RIGHT,
        ESP_TOP,
        ESP_BOTTOM,
    }

    void Start()
    {
        StartLoad();
    }

	// Update is called once per frame
	void Update () 
    {
	    
	}

    public void StartLoad()
    {
    }

    /// <summary>
    /// Deactivates the pet once loaded, so it only appears when PlayLittleFans activates it.
    /// </summary>
    void OnLoadedLittleFans(object obj, object param)
    {
        _LittleFans.gameObject.SetActive(false);
    }

    void OnLoadedRabbit(object obj, object param)
    {
        _Rabbit.gameObject.SetActive(false);
    }

    /// <summary>
    /// Builds a screen point for the chosen edge, converts it with the camera at depth z, and
    /// mirrors the scale on that axis. Example on a 1920x1080 screen: ESP_TOP gives (960, 1080),
    /// ESP_LEFT gives (0, 540). The mirror negates the current scale rather than setting a fixed
    /// sign, so each left or top placement flips it again.
    /// </summary>
    void SetGameObject2WPos(GameObject go, ENUMSCREENPOS ePosType, Camera cam, float z)
    {
        float x = 0.0f;
        float y = 0.0f;
        Vector3 aScale = go.transform.localScale;
        if (ePosType == ENUMSCREENPOS.ESP_LEFT)
        {
            x = 0.0f;
            // Screen.height / 2 is integer division, so an odd height of 1081 gives 540.
            y = Screen.height / 2;
            aScale.x = -aScale.x;
        }
        else if (ePosType == ENUMSCREENPOS.ESP_RIGHT)
        {
            x = Screen.width;
            y = Screen.height / 2;
        }
        else if (ePosType == ENUMSCREENPOS.ESP_TOP)
        {
            x = Screen.width / 2;
            y = Screen.height;
            aScale.y = -aScale.y;
        }
        else if (ePosType == ENUMSCREENPOS.ESP_BOTTOM)
        {
            x = Screen.width / 2;
            y = 0.0f;
        }

        Vector3 pos = cam.ScreenToWorldPoint(new Vector3(x, y, z));

        go.transform.position = pos;
        go.transform.localScale = aScale;
        // Runs after the position is set, so the model turns its forward axis toward the camera
        // from its new spot.
        go.transform.LookAt(cam.transform.position);
    }

    public void PlayLittleFans(ENUMSCREENPOS ePosType)
    {
        _LittleFans.gameObject.SetActive(true);
        SetGameObject2WPos(_LittleFans.gameObject, ePosType, MonoSingleton<CameraManager>.Instance.mCurrentCamera, 10.0f);
        _LittleFans.ComeOutV();
    }

    public void HideLittleFans(ENUMSCREENPOS ePosType)
    {
        SetGameObject2WPos(_LittleFans.gameObject, ePosType, MonoSingleton<CameraManager>.Instance.mCurrentCamera, 10.0f);
        _LittleFans.GoBackV();
    }

    public void PlayRabbit(ENUMSCREENPOS ePosType)
    {
        _Rabbit.gameObject.SetActive(true);
        SetGameObject2WPos(_Rabbit.gameObject, ePosType, MonoSingleton<CameraManager>.Instance.mCurrentCamera, 10.0f);
        _Rabbit.ComeOutH();
    }

    public void HideLittleRabbit()
    {
        _Rabbit.gameObject.SetActive(false);
        _Rabbit.ComeOutV();
    }
}
