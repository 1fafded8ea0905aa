/*
 * On each reaction, if _OwnSon exists and is not showing, hides every entry of _ReactionChildren
 * and then shows _OwnSon. When _OwnSon already shows, nothing changes.
 */
using UnityEngine;


/*
 *点击让某儿子显示出来
 */
public class ReactionTNodeShowOne : ReactionTNodeBase
{
    public ReactionChild[] _ReactionChildren;

    public ReactionChild _OwnSon;
    void OnRandowShow()
    {
        if (null != _OwnSon && _OwnSon.ISShowing() == false)
        {
            for (int i = 0; i < _ReactionChildren.Length; i++)
            {
                ReactionChild entity = _ReactionChildren[i];
                entity.OnShow(false);
            }
            _OwnSon.OnShow(true);
        }
    }


    public override void DoReaction(bool isAR = false)
    {
        base.DoReaction(isAR);
        OnRandowShow();
    }
}
