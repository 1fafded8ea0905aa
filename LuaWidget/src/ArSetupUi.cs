/*
 * Settings UI root: after the base start it sets the global navigation to its setup state. Frames
 * are opened through GetFrameCollection().Show by name.
 */
using UnityEngine;

public class ArSetupUi : GameUI
{
    // Use this for initialization
    void Start()
    {
        base.Start();

        _GlobalNavigation.SetSetupState();
    }

    private void ShowPanle(string name)
    {
        GetFrameCollection().Show(name);
    }
}
