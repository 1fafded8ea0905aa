/*
 * Scene-select button that records the local and out-net flags, disables every UIButton in the
 * scene and loads the "Upgrade" scene once per run.
 */
using UnityEngine;

public class SwitchBtn : MonoBehaviour
{
    public bool IS_OUT_NET;
    public bool IS_LOCAL_VERSION;
    private static bool isOpen = false;

    void Awake()
    {
        EventDelegate.Add(gameObject.GetComponentInChildren<UIButton>().onClick, OnClick);
    }

    public void OnClick()
    {
        Debug.Log(IS_OUT_NET);
        AppMain.IsLocal = IS_LOCAL_VERSION;

        // isOpen is static and shared by all instances, so only the first click loads the scene,
        // while AppMain.IsLocal is set on every click.
        if (isOpen) return;

        UIButton[] buttons = GameObject.FindObjectsOfType<UIButton>();
        foreach (var button in buttons)
        {
            button.enabled = false;
        }

        GameStateController.IS_OUT_NET = IS_OUT_NET;
        Application.LoadLevel("Upgrade");

        isOpen = true;
    }

}
