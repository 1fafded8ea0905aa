/*
 * Outside AR show a tap asks the current ARUploadUI to show its take-photo screen. In AR show only
 * the base reaction runs.
 */
using UnityEngine;

public class ReactionTNodePhoto : ReactionTNodeBase
{
    public void OnSetPhoto()
    {
        ARUploadUI ui = GameStateController.Instance.GetCurrentUI<ARUploadUI>();
        ui.OnShowTakePhoto(true);
    }

    public override void DoReaction(bool isAR = false)
    {
        base.DoReaction(isAR);
        if (!isAR)
		    OnSetPhoto();
    }
}
