// Stand-in for NGUI's EventDelegate: a callback or a named method of a target, kept in lists and run on events.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A callback, or a method found by name on a target with its parameter values, that NGUI components run on their events.
/// </summary>
public class EventDelegate
{
    public delegate void Callback();

    /// <summary>One argument of a method called by name.</summary>
    public class Parameter
    {
        public object value;
    }

    Callback mCallback;
    MonoBehaviour mTarget;
    MethodInfo mMethod;
    Parameter[] mParameters;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        // As NGUI looks it up: from the target's own type down its bases, passing over a type where the name is ambiguous.
        for (System.Type type = target.GetType(); type != null && mMethod == null; type = type.BaseType)
        {
            try { mMethod = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic); }
            catch (AmbiguousMatchException) { }
        }
        int count = mMethod == null ? 0 : mMethod.GetParameters().Length;
        mParameters = new Parameter[count];
        for (int i = 0; i < count; ++i) mParameters[i] = new Parameter();
    }

    public Parameter[] parameters { get { return mParameters; } }

    public bool Execute()
    {
        if (mCallback != null)
        {
            mCallback();
            return true;
        }
        if (mMethod == null) return false;
        object[] args = new object[mParameters.Length];
        for (int i = 0; i < args.Length; ++i) args[i] = mParameters[i].value;
        mMethod.Invoke(mTarget, args);
        return true;
    }

    /// <summary>Runs every delegate of the list; a delegate may remove itself while it runs.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            if (del != null) del.Execute();
            if (i < list.Count && list[i] == del) ++i;
        }
    }

    /// <summary>Adds the callback unless the list already holds it; returns its delegate.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        foreach (EventDelegate del in list)
            if (del != null && del.mCallback == callback) return del;
        EventDelegate ed = new EventDelegate(callback);
        list.Add(ed);
        return ed;
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        for (int i = 0; i < list.Count; ++i)
        {
            if (list[i] != null && list[i].mCallback == callback)
            {
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }
}
