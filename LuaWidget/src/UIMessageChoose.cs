/*
 * Singleton confirmation dialog with OK and Cancel buttons. Show blocks game events through
 * BaseLogic, clones the prefab under the current 2D UI camera and wires its buttons. Either button
 * calls Hide, which restores the saved event flag and re-enables UI events, and then runs the
 * matching callback. The event flag is saved only when no dialog is open, so a second Show while
 * one is open keeps the value from before the first.
 */
using UnityEngine;

public class UIMessageChoose : MonoSingleton<UIMessageChoose>
{
    EventDelegate.Callback _OKCallback;
    EventDelegate.Callback _CancelCallback;

    public GameObject _Prefab;
    private GameObject _InstancePanel;

    private UILabel _MessageLabel;
    private UIButton _OKBtn;
    private UIButton _CancelBtn;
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
    }

    private void OnDestroy()
    {
    }

    public void Show(string text, EventDelegate.Callback cbOK, EventDelegate.Callback cbCancel)
    {
        _OKCallback = cbOK;
        _CancelCallback = cbCancel;

        // Replacing an open dialog skips re-reading the flag, since it would now read the false
        // that this method sets.
        if (_InstancePanel)
            DestroyImmediate(_InstancePanel);
        else
            EventEnabled = GameStateController.Instance.GetLogicInstance<BaseLogic>().GetEventEnable();
        GameStateController.Instance.GetLogicInstance<BaseLogic>().SetEventEnable(false);

        _InstancePanel = Instantiate(_Prefab);
        _InstancePanel.SetActive(true);

        // The buttons are looked up under the "OK" and "Cancel" children of the fresh clone, so
        // each clone gets its handlers once.
        EventDelegate.Add(_InstancePanel.transform.Find("OK").gameObject.GetComponentInChildren<UIButton>().onClick, OnOK);
        EventDelegate.Add(_InstancePanel.transform.Find("Cancel").gameObject.GetComponentInChildren<UIButton>().onClick, OnCancel);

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
        GameStateController.Instance.GetLogicInstance<BaseLogic>().SetEventEnable(EventEnabled);
        CameraManager.Instance.SetUIEventEnable(true);
        if (_InstancePanel)
        {
            DestroyImmediate(_InstancePanel.gameObject);
            _InstancePanel = null;
        }
    }

    public void OnOK()
    {
        // Hiding before the callback lets the callback open a new dialog without it being
        // destroyed; that Show then saves the already restored flag.
        Hide();
        if (_OKCallback != null)
            _OKCallback();
    }

    public void OnCancel()
    {
        Hide();
        if (_CancelCallback != null)
            _CancelCallback();
    }



}
