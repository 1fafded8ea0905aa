/*
 * Forwards screen taps to the UI only when it is an UpgradeUI.
 */
using UnityEngine;

public class UpgradeLogic : BaseLogic
{
    public UpgradeLogic()
    {

    }

    protected override void OnTap(TapGesture tap)
    {
        if ((_UI as UpgradeUI))
        {
            (_UI as UpgradeUI).OnTapScreen();
        }
    }
}
