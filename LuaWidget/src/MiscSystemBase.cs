/*
 * Base for scene systems: Awake pairs the game logic with its UI and runs guide checks, and Start
 * reloads AR guide steps and resets the camera, so overrides must call the base methods.
 */
using HutongGames.PlayMaker;
using UnityEngine;


public class MiscSystemBase : MonoBehaviour
{
    public virtual string GetSelfName()
    {
        return "miscsystembase";
    }

    protected virtual void Awake()
    {
        GameStateController.Instance.Logic_UI_Pair();

        MonoSingleton<GuideSystem>.Instance.CheckGuideData();
        MonoSingleton<GuideSystem>.Instance.ToChecking();
    }

    protected virtual void Start()
    {
        MonoSingleton<ARGuideSystem>.Instance.ReloadStep();
        MonoSingleton<CameraManager>.Instance.SetCamera(null, null, null);
    }

    protected virtual void Update()
    {

    }
}
