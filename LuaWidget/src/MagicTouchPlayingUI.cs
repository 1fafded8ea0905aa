/*
 * Playing-screen frame that returns true for EnableGlobalEvent.
 */
using UnityEngine;

public class MagicTouchPlayingUI : UIFrameBase
{
    public override bool EnableGlobalEvent
    {
        get { return true; }
    }
}
