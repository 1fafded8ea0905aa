/*
 * Singleton toast message. Show clones a prefab under the current 2D UI camera, writes the text
 * into its "MessageLabel" child and starts a timer; Update hides it once the timer reports a
 * timeout. Only one message exists at a time, because a new Show first removes the old one. Every
 * UIPanel in the scene is marked dirty after showing so the new widgets get drawn.
 */
using UnityEngine;

public class UIMessage : MonoSingleton<UIMessage>
{
    public GameObject _Prefab;
    private GameObject _InstancePanel;
    private CrudeElapsedTimer _Timer;

    private UILabel _MessageLabel;
    private bool EventEnabled = true;

    void Start()
    {
        RefreshUI();
    }

    void RefreshUI()
    {
        var panels = GameObject.FindObjectsOfType<UIPanel>();

        if (panels != null)
        {
            foreach (var panel in panels)
            {
                panel.SetDirty();
            }
        }
    }

    void Update()
    {
        if (_Timer != null)
        {
            _Timer.Advance(Time.deltaTime);
            if (_Timer.TimeOutCount > 0)
            {
                Hide();
            }
        }
    }

    public void Show(string text, float timeout = 2)
    {
        if (_InstancePanel != null)
        {
            Hide();
        }

        // Outside network mode, a zero timeout becomes 2 seconds, so only network mode can show a
        // message that stays until Hide is called.
        if (GameStateController.Instance.IsNetWorkMode == false)
        {
            if (timeout == 0)
            {
                timeout = 2;
            }
        }


        // A timeout of zero or less creates no timer, so the message is never hidden
        // automatically.
        if (timeout > 0)
        {
            _Timer = new CrudeElapsedTimer(timeout);
        }
        
        _InstancePanel = Instantiate(_Prefab);
        _InstancePanel.SetActive(true);

        MiscUtility.ChangeTransformParentZero(CameraManager.Instance.mCurrent2DUICamera.gameObject.transform, _InstancePanel.transform, true);
        _InstancePanel.transform.localPosition = new Vector3(0, 0, -1);


        _MessageLabel = _InstancePanel.transform.Find("MessageLabel").GetComponent<UILabel>();
        if (_MessageLabel)
        {
            _MessageLabel.text = text;
        }
        RefreshUI();
    }

    public void Hide()
    {
        // Clearing the timer first stops Update from calling Hide again.
        _Timer = null;

        if (_InstancePanel)
        {
            DestroyImmediate(_InstancePanel.gameObject);
            _InstancePanel = null;
        }
    }
}
