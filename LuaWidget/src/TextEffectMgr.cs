/*
 * Plays text effects. Play readies an effect object through the base manager, fires the Play
 * trigger on its animator and sets the text of its TextMesh. IsPlayOver tells the base manager
 * when the effect's animation has finished.
 */
using UnityEngine;

public class TextEffectMgr : BaseEffectMgr
{
  
    public TextEffectMgr()
    {
    }

    public GameObject Play(string text, string style, Vector3 offset, Transform parent = null, GameObject target = null, string methodname = null, float time = 0)
    {
        GameObject result = ReadyPlay(style, offset, parent, target, methodname, time);

        if (result != null)
        {
            Animator ator = result.GetComponentInChildren<Animator>();
            if (ator)
            {
             
                ator.SetTrigger("Play");
            }

            SetText(text, result);
        }

        return result;
    }

    private TextMesh SetText(string text, GameObject obj)
    {
        TextMesh tm = obj.GetComponent<TextMesh>();

        if (tm != null)
        {
            tm.text = text;
        }

        return tm;
    }

    protected override bool IsPlayOver(GameObject obj, CallBackData cbd)
    {
        if (base.IsPlayOver(obj, cbd))
        {
            return true;
        }

        if (obj == null)
        {
            ATrace.LogError("IsPlayOver obj is null!");
            return true;
        }

        Animator anim = obj.GetComponentInChildren<Animator>();

        if (anim)
        {
            AnimatorStateInfo state = anim.GetCurrentAnimatorStateInfo(0);

            // While the Play state runs or a layer 0 transition is in progress, the effect is
            // still busy. The Idle state, any other state and a missing animator all count as
            // finished.
            if (state.IsName("Play") || anim.IsInTransition(0)) //正在动画或者正在过渡中
            {
                return false;
            }
            else if (state.IsName("Idle"))
            {
                return true;
            }
        }

        return true;
    }
}
