/*
 * Base class for a screen managed by a frame collection. Show and Close toggle the GameObject and
 * raise matching events. StartFill runs the virtual Fill coroutine and then OnFillFinish, which
 * subclasses override to load and lay out content. EnableGlobalEvent tells the collection whether
 * global input should stay on while this frame is shown.
 */
using System.Collections;
using UnityEngine;


public class UIFrameBase : UIUpdateBase
{

    public delegate void ShowHideDelegate(UIFrameBase frame);
    public event ShowHideDelegate OnShowCallback;
    public event ShowHideDelegate OnHideCallback;
    [HideInInspector]
    public UIFrameCollection _ParentCollection;
    /// <summary>
    /// Defaults to false; the collection passes this to the scene logic when the frame is shown.
    /// </summary>
    public virtual bool EnableGlobalEvent
    {
        get
        {
            return false;
        }
    }



    public virtual void Start()
    {
    }

    public virtual void Show()
    {
        gameObject.SetActive(true);

        if (OnShowCallback != null)
        {
            OnShowCallback(this);
        }
    }

    public virtual void Close()
    {
        gameObject.SetActive(false);

        if (OnHideCallback != null)
        {
            OnHideCallback(this);
        }
    }

    public void StartFill(object data)
    {
        // A coroutine cannot start on an inactive GameObject, so callers activate the frame first,
        // as the collection does by calling Show before StartFill.
        StartCoroutine(Filling(data));
    }

    IEnumerator Filling(object data)
    {
        // Waiting on the nested coroutine ensures OnFillFinish runs only after the whole Fill,
        // including its yields, has completed.
        yield return StartCoroutine(Fill(data));
        OnFillFinish();
    }

    protected virtual IEnumerator Fill(object data)
    {
        yield return 0;
    }

    protected virtual void OnFillFinish()
    {

    }
}
