/*
 * Owns every frame below it and keeps at most one shown through the public calls. Awake finds all
 * frames, including inactive ones, points them back here, closes them and shows the default frame.
 * Show closes whatever is queued and then shows, fills and enqueues the named frame. Each show or
 * close also updates the scene logic's global-event flag when a BaseLogic instance exists. Frames
 * are found by their GameObject name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIFrameCollection : MonoBehaviour
{

    UIFrameBase[] _FrameArr = null;
    public string _DefaultShowFrame = string.Empty;

    /// <summary>
    /// Holds the frames currently shown; Show empties it before adding one, so it has at most one
    /// entry unless ShowOne is reached otherwise.
    /// </summary>
    Queue<UIFrameBase> _CurrentShowList = new Queue<UIFrameBase>();
    // Use this for initialization

    void Awake()
    {
        // Passing true includes inactive children, so frames disabled in the scene are still
        // registered.
        _FrameArr = GetComponentsInChildren<UIFrameBase>(true);

        foreach (UIFrameBase frame in _FrameArr)
        {
            frame._ParentCollection = this;
            // Closing here only deactivates the frame and fires its hide event; the queue is still
            // empty.
            frame.Close();
        }

        ShowDefault();
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void ShowOne(string name, object data=null)
    {
        UIFrameBase frame = Get(name);

        if(frame != null)
        {
            frame.Show();
            frame.StartFill(data);
            _CurrentShowList.Enqueue(frame);


            // Global input follows the frame just shown, for example true for "Systems" and false
            // for frames that keep the default.
            if (_CurrentShowList.Count > 0 && GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
            {
                GameStateController.Instance.GetLogicInstance<BaseLogic>().SetEventEnable(frame.EnableGlobalEvent);
            }
        }

        
    }

    void CloseOne(string name)
    {
        UIFrameBase frame = Get(name);
        if(frame != null)
        {

            frame.Close();
            // Dequeue removes the front entry, which is this frame when only one is queued. With
            // nothing queued it throws InvalidOperationException.
            _CurrentShowList.Dequeue();
        }

        if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
        {
            // Global events are re-enabled on every close, even for an unknown name.
            GameStateController.Instance.GetLogicInstance<BaseLogic>().SetEventEnable(true);
        }
        
    }
    public void Show(string name, object data = null)
    {
        // An unknown name gives null, which the queue never contains. The current frame is then
        // closed and ShowOne shows nothing, leaving no frame on screen.
        if(_CurrentShowList.Contains(Get(name)))
        {
            return;
        }
        if (_CurrentShowList.Count > 0)
        {
            // The queue is copied first because CloseOne dequeues while the loop runs.
            var tempArr = _CurrentShowList.ToArray();

            foreach(UIFrameBase frame in tempArr)
            {
                CloseOne(frame.gameObject.name);
            }

        }
        ShowOne(name, data);

    }

    public void Close(string name)
    {
        CloseOne(name);

        // Falls back to the default frame so closing the last frame never leaves the collection
        // empty when a default is set.
        if (_CurrentShowList.Count == 0)
        {
            ShowDefault();
        }
    }

    /// <summary>
    /// Returns the first frame with a matching name; the direct cast throws InvalidCastException if
    /// it is not a T.
    /// </summary>
    public T Get<T>(string name) where T : UIFrameBase
    {
        foreach (UIFrameBase frame in _FrameArr)
        {
            if (frame.gameObject.name == name)
            {
                return (T)frame;
            }
        }

        return null;
    }

    public UIFrameBase Get(string name)
    {
        foreach (UIFrameBase frame in _FrameArr)
        {
            
            if (frame.gameObject.name == name)
            {
                return frame;
            }
        }

        return null;
    }

    /// <summary>
    /// Counts frames in the queue, which is 0 or 1 after calls through Show.
    /// </summary>
    public int GetFrameShowCount()
    {
        if(_CurrentShowList != null)
        {
            return _CurrentShowList.Count;
        }

        return 0;
    }

    /// <summary>
    /// An empty default name shows nothing and only re-enables global events.
    /// </summary>
    public void ShowDefault()
    {
        if (_DefaultShowFrame != string.Empty)
        {
            ShowOne(_DefaultShowFrame);
        }
        else if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
        {
            // A screen wakes before its scene's logic is paired (and Loading has none), as ShowOne allows.
            GameStateController.Instance.GetLogicInstance<BaseLogic>().SetEventEnable(true);
        }
        
    }

    /// <summary>
    /// Reports the front of the queue, or an empty string when nothing is shown.
    /// </summary>
    public string GetCurrentShowName()
    {
        if (_CurrentShowList != null && _CurrentShowList.Count > 0)
        {
            UIFrameBase frame = _CurrentShowList.Peek();
            return frame.gameObject.name;
        }

        return string.Empty;
    }

    /// <summary>
    /// Removing each handler before adding it keeps repeated registrations from stacking
    /// duplicates. A missing frame or a null callback is skipped.
    /// </summary>
    public void SetShowHideCallback(string name, UIFrameBase.ShowHideDelegate showcb, UIFrameBase.ShowHideDelegate hidecb)
    {
        UIFrameBase frame = Get(name);
        if (frame)
        {
            if (showcb != null)
            {
                frame.OnShowCallback -= showcb;
                frame.OnShowCallback += showcb;
            }
            if (hidecb != null)
            {
                frame.OnHideCallback -= hidecb;
                frame.OnHideCallback += hidecb;
            }
        }
    }

}
