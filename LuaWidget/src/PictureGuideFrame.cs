/*
 * Scroll-view frame whose OnEnter switches the game to the AR show scene.
 */
using UnityEngine;

public class PictureGuideFrame : UIFrameWithScrollView
{
    public override void Start()
    {
        base.Start();
    }

    public void OnEnter()
    {
        GameStateController.Instance.SwitchToARShowScene();
    }
}
