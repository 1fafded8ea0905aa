/*
 * Makes the attached button open the settings frame named panleanme. An empty name does nothing,
 * and the settings UI is resolved lazily on start and on each click.
 */
using UnityEngine;

public class OpenArSetupFrame : MonoBehaviour
{
    private ArSetupUi ui;
    public string panleanme = string.Empty;

    // Use this for initialization
    void Start()
    {
        UIInit();

        UIButton btn = GetComponent<UIButton>();
        EventDelegate.Add(btn.onClick, OpenPanle);
    }

    void OpenPanle()
    {
        UIInit();

        if(string.IsNullOrEmpty(panleanme))
        {
            return;
        }
        if (ui != null)
        {
            ui.GetFrameCollection().Show(panleanme);
        }
    }

    void UIInit()
    {
        if (ui == null)
        {
            ui = GameStateController.Instance.GetCurrentUI<ArSetupUi>();
        }
    }
}
