/*
 * Picks random items to show. Each reaction shows one random node out of _NodeChildren, and when
 * this node itself is shown it shows one random ReactionChild among its descendants. OnShow runs
 * on every entry, with true for the chosen one and false for the rest; an empty list changes
 * nothing.
 */
using UnityEngine;


/*
 *角色做表情
 */
public class ReactionTNodeRandomAnimation : ReactionTNodeBase
{
    public ReactionTNodeBase[] _NodeChildren;
    ReactionChild[] ReactionChildren;
    public void OnRandowShow()
    {
        if (null == _NodeChildren)
        {
            return;
        }

        //随机出一个下标
        int randomIndex = Random.Range(0, _NodeChildren.Length);
        for (int i = 0; i < _NodeChildren.Length; i++)
        {
            ReactionTNodeBase entity = _NodeChildren[i];
            if (i == randomIndex)
            {
                entity.OnShow(true);
            }
            else
            {
                entity.OnShow(false);
            }
        }

    }

    protected override void Start()
    {
        // Collected in Start, so an OnShow(true) before Start only activates the object.
        ReactionChildren = gameObject.GetComponentsInChildren<ReactionChild>(true);
        
    }

    public override void OnShow(bool visible = false)
    {
        // The object is activated before the pick, so the chosen child's OnShow runs under an
        // active parent.
        gameObject.SetActive(visible);
        if (visible)
        {
            if (ReactionChildren == null) return;
            int randomIndex = Random.Range(0, ReactionChildren.Length);
            for (int i = 0; i < ReactionChildren.Length; i++)
            {
                ReactionChild entity = ReactionChildren[i];
                if (i == randomIndex)
                {
                    entity.OnShow(true);
                }
                else
                {
                    entity.OnShow(false);
                }
            }
        }
    }


    public override void DoReaction(bool isAR = false)
    {
        base.DoReaction(isAR);
        OnRandowShow();
    }
}
