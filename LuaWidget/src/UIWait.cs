/*
 * Modal wait overlay. Show spawns _Prefab under the 2D UI camera, or under a camera inside the
 * first UIRoot found, and turns off game-logic events and UI camera events. Hide turns them back
 * on and destroys the overlay. When a timer has been started, Update advances it and calls Hide
 * once it runs out.
 */
using UnityEngine;

public class UIWait : MonoSingleton<UIWait>
{
    public GameObject _Prefab;
    private GameObject _InstancePanel;

    CrudeElapsedTimer _Timer;

    private bool EventEnabled = true;

    void Start()
    {
    }

    void Update()
    {

        if (_Timer != null)
        {
            _Timer.Advance(Time.deltaTime);
            // Once TimeOutCount is positive, the overlay closes and events are restored.
            if (_Timer.TimeOutCount > 0)
            {
                Hide();
            }
        }
    }

    public void Show(float timeout = 0)
    {
        // In local mode a zero timeout becomes 2, so a timer is always started there; in network
        // mode a zero timeout starts none and the overlay lasts until Hide.
        if(!GameStateController.Instance.IsNetWorkMode && timeout == 0)
        {
            timeout = 2;
        }
        if (timeout > 0)
        {
            // The timer is built with 5 whatever positive timeout was passed, and a Show with no
            // timeout keeps any timer already running.
            _Timer = new CrudeElapsedTimer(5); 
        }
        // The previous event state is captured only on the first Show, so a repeated Show does not
        // record the false it sets itself; Hide restores this value.
        if (_InstancePanel == null)
            EventEnabled = GameStateController.Instance.GetLogicInstance<BaseLogic>().GetEventEnable();
        GameStateController.Instance.GetLogicInstance<BaseLogic>().SetEventEnable(false);
        MonoSingleton<CameraManager>.Instance.SetUIEventEnable(false);
        if (_InstancePanel == null)
        {
            _InstancePanel = Instantiate(_Prefab);

            _InstancePanel.SetActive(true);
            if (MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera != null)
            {
                MiscUtility.ChangeTransformParentZero(MonoSingleton<CameraManager>.Instance.mCurrent2DUICamera.transform, _InstancePanel.transform, true);
            }
            else
            {
                UIRoot root = FindObjectOfType<UIRoot>();
                if (root != null)
                {
                    Camera camera = root.gameObject.GetComponentInChildren<Camera>();
                    if (camera != null)
                    {
                        MiscUtility.ChangeTransformParentZero(camera.transform, _InstancePanel.transform, true);
                    }
                }
            }
            
            _InstancePanel.transform.localPosition = new Vector3(0, 0, -1);
        }
    }

    public void Hide()
    {
        if (_InstancePanel != null)
        {
            _Timer = null;
            GameStateController.Instance.GetLogicInstance<BaseLogic>().SetEventEnable(EventEnabled);
            MonoSingleton<CameraManager>.Instance.SetUIEventEnable(true);
            if (_InstancePanel)
            {
                DestroyImmediate(_InstancePanel.gameObject);
                _InstancePanel = null;
            }
        }
    }
}
