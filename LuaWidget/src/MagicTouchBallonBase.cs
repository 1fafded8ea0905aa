/*
 * Balloon slot that, once emptied, takes the child balloon of the first linked base that has one.
 * That base is then refilled the same way, cascading down the chain.
 */
using UnityEngine;
using System.Collections.Generic;

public class MagicTouchBallonBase: MonoBehaviour
{
    public MagicTouchBallon childBalloon;
    public MagicTouchRole owner;

    public List<MagicTouchBallonBase> ravelObjects = new List<MagicTouchBallonBase>();
    public bool recongnized = true;

    //do的是association父节点
    public void Do(bool value)
    {
        // Do(false) changes nothing.
        if (value == true)
        {
            childBalloon = null;
            for (int i = 0; i < ravelObjects.Count; i++)
            {
                MagicTouchBallonBase mb = ravelObjects[i];
                if (null != mb.childBalloon)
                {
                    this.childBalloon = mb.childBalloon;
                    this.childBalloon.owner = this;
                    this.childBalloon.transform.parent = transform;
                    mb.childBalloon = null;
                    // The recursion continues until a base finds no linked base holding a balloon.
                    mb.Do(true);
                    break;

                }
            }
        }
    }
}
