/*
 * Base for transitions that a theater fires on show or hide. Play and IsOver are empty hooks for
 * subclasses, and target falls back to this object.
 */
using UnityEngine;

public class TheaterTransitionBase : MonoBehaviour
{
    public enum TTB_TYPE
    {
        TTBT_SHOW,
        TTBT_HIDE,
        TTBT_PROCESS,
    }

    public GameObject target;
    public TTB_TYPE _Type;

    protected virtual void Awake()
    {
        if(target==null)
        {
            target = gameObject;
        }
    }

    public virtual void Play()
    {

    }

    public virtual bool IsOver()
    {
        return false;
    }

    public virtual void Update()
    {
        if (IsOver())
        {

        }
    }
}
