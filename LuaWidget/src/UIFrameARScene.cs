/*
 * AR scene frame that holds the assist panel, the name object and the buttons that move on to the
 * context step. Both entry points first check for an empty bag slot. When none is free, they offer
 * to switch to the AR setup scene or to dismiss the prompt. Both read _currentConfig from the
 * current ARUploadUI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Moments;

public class UIFrameARScene : UIFrameBase
{
    public GameObject _AssistPanelGo;
    public GameObject _ContextGo;
    public GameObject _NameGo;
    public GameObject _ShareGo;
    public GameObject _NextGo;
    public GameObject _RecordGo;
    public GameObject _RecordBtn;

    public override bool EnableGlobalEvent
    {
        get
        {
            return true;
        }
    }
    protected override void OnEnable()
    {
        base.OnEnable();
    }

    protected override IEnumerator Fill(object data)
    {
        // data is expected to be a boxed bool; null or false leaves _NameGo as it was.
        if (data != null && (bool)data)
        {
            _NameGo.SetActive(true);
        }

        yield return 0;
    }
    protected override void OnDisable()
    {
        base.OnDisable();
    }
    public override void Close()
    {
        base.Close();
    }

    public void OnAssistOpen()
    {
        if (_AssistPanelGo != null)
            _AssistPanelGo.SetActive(true);
    }

    public void OnAssistClose()
    {
        if (_AssistPanelGo != null)
            _AssistPanelGo.SetActive(false);
    }

    public void OnChangePic()
    {
        int order = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>().GetEmptyOrder();
        // A negative order means no bag slot is free, so the flow stops and only the choice dialog
        // appears.
        if (order < 0)
        {
            string txt = Singleton<ASLocalization>.Instance.GetString("PACKAGE_NO_EMPTY");
            MonoSingleton<UIMessageChoose>.Instance.Show(txt, () =>
            {
                 GameStateController.Instance.SwitchToArSetUpScene();
            }, () =>
            {
                MonoSingleton<UIMessageChoose>.Instance.Hide();
            });
            return;
        }

        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        SceneConfig config = ui._currentConfig;
        MiscSystemLogic logic = GameStateController.Instance.GetLogicInstance<MiscSystemLogic>();
        ARUploadSystem upload = logic.GetCurrentMiscSystem<ARUploadSystem>();
        // Previews the selected config again, or the default scene, before the context frame
        // appears.
        if (config != null)
            upload.PreViewScene(config.name, config.name);
        else
            upload.OnShowScene();
        _ParentCollection.Show("Context");
    }

    public void OnShowContext()
    {
        int order = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeBagsData>().GetEmptyOrder();
        if (order < 0)
        {
            string txt = Singleton<ASLocalization>.Instance.GetString("PACKAGE_NO_EMPTY");
            MonoSingleton<UIMessageChoose>.Instance.Show(txt, () =>
            {
                GameStateController.Instance.SwitchToArSetUpScene();
            }, () =>
            {
                MonoSingleton<UIMessageChoose>.Instance.Hide();
            });
            return;
        }

        _ParentCollection.Show("Context");
        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        SceneConfig config = ui._currentConfig;
        // Reports the chosen template's id and name to the server; nothing is sent when no config
        // is selected.
        if (config != null)
            StatisticalDataHelp.NofityReadyTemplateToServer(config.id, config.name);
    }

    public void OnHideContext()
    {
        _ParentCollection.Show("Preview");
    }
}
