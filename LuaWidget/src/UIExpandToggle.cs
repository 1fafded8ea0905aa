/*
 * Expand/collapse widget with two child objects named "Unfold" and "Fold". Unfolding swaps them at
 * once and plays every child tween forward. Folding plays the tweens in reverse and only swaps the
 * objects back when the first tween reports it has finished, through a handler that removes
 * itself.
 */
using UnityEngine;

public class UIExpandToggle : MonoBehaviour
{

    GameObject Unfold = null;
    GameObject Fold = null;
    public UIButton UnfoldBtn;
    public UIButton FoldBtn;

    UITweener[] UITweens;
    EventDelegate CurrentOnFinish;
	// Use this for initialization
	void Start () 
    {
        Unfold = transform.Find("Unfold").gameObject;
        Fold = transform.Find("Fold").gameObject;

        EventDelegate.Add(UnfoldBtn.onClick, OnUnfold);
        EventDelegate.Add(FoldBtn.onClick, OnFold);

        UITweens = gameObject.GetComponentsInChildren<UITweener>();

        // Starts collapsed: tweens run toward their start values and the unfolded object is
        // hidden.
        PlayTweenReverse();
        Unfold.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    void PlayTweenForward()
    {
        foreach(UITweener tween in UITweens)
        {
            tween.PlayForward();
        }
    }

    void PlayTweenReverse()
    {
        foreach (UITweener tween in UITweens)
        {
            tween.PlayReverse();
        }
    }

    void OnFold()
    {
        // Tracks only the first tween's finish, so the swap waits on that tween alone. The
        // delegate is kept so OnTweenFinish can unregister it and fire only once per fold.
        CurrentOnFinish = EventDelegate.Add(UITweens[0].onFinished, OnTweenFinish);
        PlayTweenReverse();
        
    }

    void OnUnfold()
    {
        Unfold.SetActive(true);
        Fold.SetActive(false);
        PlayTweenForward();
    }
    void OnTweenFinish()
    {
        // Unregistering first stops later forward or reverse plays from triggering the swap again.
        UITweens[0].RemoveOnFinished(CurrentOnFinish);

        Fold.SetActive(true);
        Unfold.SetActive(false);
        


    }
}
