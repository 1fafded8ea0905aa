/*
 * Forwards tracking events to the InGame frame of the character-shot UI: a Found state hides the
 * tracking-lost alert, a Lost state shows it, and any other state leaves it unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

using metaio;

public class ARCharacterShotTrackingCallback : metaioCallback
{
    //识别回调
    protected override void onTrackingEvent(List<TrackingValues> trackingValues)
    {        
        foreach (var v in trackingValues)
        {
            ARCharacterShotUI ui = GameStateController.Instance.GetCurrentUI<ARCharacterShotUI>();
            ARCharacterShotInGameFrameUI ingame = ui.GetFrameCollection().Get<ARCharacterShotInGameFrameUI>("InGame");

            if (v.state == TrackingState.Found)
            {
                ingame.SetFoundLost(true);
            }
            else if (v.state == TrackingState.Lost)
            {
                ingame.SetFoundLost(false);
            }
        }
    }
}
