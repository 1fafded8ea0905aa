// Stand-in for NGUI's UIProgressBar, UISlider and UIInput: values that run onChange when they change.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A 0..1 value; a change runs onChange.</summary>
public class UIProgressBar : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();

    float mValue;

    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v) return;
            mValue = v;
            EventDelegate.Execute(onChange);
        }
    }
}

/// <summary>A draggable progress bar.</summary>
public class UISlider : UIProgressBar { }

/// <summary>A text field; a change of its text runs onChange.</summary>
public class UIInput : MonoBehaviour
{
    public string defaultText = "";

    public List<EventDelegate> onChange = new List<EventDelegate>();

    string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            string v = value ?? "";
            if (mValue == v) return;
            mValue = v;
            EventDelegate.Execute(onChange);
        }
    }
}
