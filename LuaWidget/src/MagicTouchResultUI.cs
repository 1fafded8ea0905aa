/*
 * Result-screen frame that takes global events; OnBack switches to the album's game entry.
 */
using UnityEngine;

public class MagicTouchResultUI : UIFrameBase
{
    public override bool EnableGlobalEvent
    {
        get { return true; }
    }

    public void OnBack()
    {
        GameStateController.Instance.SwitchToMiscSystem("album", "gameentry");
    }
}
