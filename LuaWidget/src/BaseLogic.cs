/*
 * Base MonoBehaviour for scene logic. On Start it resets the camera, loads the player's current
 * role and equipment onto a child CharacterBehavior, gives the scene's SceneBehavior its event id
 * and that character, and one frame later runs guide checks for most logic types. It also relays
 * touch gestures: the protected On* methods receive gestures, drop them while _EventEnabled is
 * false, and pass them to handlers kept in private events. Other code adds handlers through the
 * Register/Unregister pairs, or swaps a whole handler list for a while through the ClearAndSet and
 * Set methods. Subclasses extend the virtual lifecycle and character hooks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Google.ProtocolBuffers;
using AllStarProto;


public class BaseLogic : MonoBehaviour
{
    public delegate void OnDragDelegate(DragGesture gesture);
    public delegate void OnTapDelegate(TapGesture gesture);
    public delegate void OnDoubleTapDelegate(TapGesture gesture);
    public delegate void OnPinchDelegate(PinchGesture gesture);
    public delegate void OnFingerDownDelegate(FingerDownEvent gesture);
    public delegate void OnFingerUpDelegate(FingerUpEvent gesture);
    public delegate void OnFingerMotionDelegate(FingerMotionEvent gesture);
    public delegate void OnSwipeDelegate(SwipeGesture gesture);
    public delegate void OnPointCloudDelegate(PointCloudGesture gesture);

    [HideInInspector]
    public SceneBehavior _SceneBehavior;

    [HideInInspector]
    public CharacterBehavior _Character;

    [HideInInspector]
    protected UIBase _UI;

    #region Variables

    /// <summary>
    /// Every dispatch method checks this first. While it is false, incoming gestures are dropped
    /// rather than queued, and drag tracking is not updated.
    /// </summary>
    protected bool _EventEnabled = true;
    #endregion

    #region Getter/Setter
    public void SetUI(UIBase ui)
    {
        _UI = ui;
    }

    /// <summary>
    /// Returns null both when no UI is set and when the stored UI is not a T, because of the as
    /// cast.
    /// </summary>
    public T GetUI<T>() where T : UIBase
    {
        if (_UI == null)
            return default(T);

        return _UI as T;
    }

    #endregion

    /// <summary>
    /// The one-frame yield lets the guide checks run after this Start has returned. The four
    /// excluded logic types are matched by exact type, so a subclass of one of them still runs the
    /// checks.
    /// </summary>
    IEnumerator CheckGuide()
    {
        yield return 0;
        if (GetType() != typeof(UpgradeLogic) && GetType() != typeof(LoginLogic) && GetType() != typeof(GameLogic) && GetType() != typeof(MiscSystemLogic))
        {
            MonoSingleton<GuideSystem>.Instance.CheckGuideData();
            MonoSingleton<GuideSystem>.Instance.ToChecking();
        }
    }

    #region Virtual Methods

    /// <summary>
    /// The character is loaded before the scene behavior because LoadSceneBehavior passes
    /// _Character to SetEventID. Swapping the two calls would hand it whatever _Character held
    /// before loading.
    /// </summary>
    protected virtual void Start()
    {
        MonoSingleton<CameraManager>.Instance.SetCamera(null, null, null);
        LoadCharacterBehavior();
        LoadSceneBehavior();

        StartCoroutine(CheckGuide());
    }

    protected virtual void LoadCharacterBehavior()
    {
        // Only the first CharacterBehavior under this object is used. If there is none, no
        // character is loaded and no load event is subscribed.
        _Character = gameObject.GetComponentInChildren<CharacterBehavior>();
        if (_Character != null)
        {
            // A current role must exist, since its cid is read without a check.
            sRole role = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole();
            List<sEquip> equips = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentEquips();
            sCRole crole = Singleton<RoleConfig>.Instance.GetCRole(role.cid);
            _Character.ChangeCharacter(crole, equips, null);

            // OnDestroy removes this subscription again, so a destroyed logic is not called back.
            _Character.OnLoadedEvent += OnCharacterLoadedFinish;
        }
    }

    protected virtual void LoadSceneBehavior()
    {
        // Searches the whole scene, not only this object's children. Unity's bool test skips the
        // event id when no SceneBehavior is found.
        _SceneBehavior = FindObjectOfType(typeof(SceneBehavior)) as SceneBehavior;
        if (_SceneBehavior)
            _SceneBehavior.SetEventID(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneEventID, _Character);
    }


    void Update()
    {
    }

    /// <summary>
    /// Both checks use Unity's object truthiness, so a character or camera manager that is already
    /// destroyed is skipped. The unsubscribe targets whatever _Character holds now, which
    /// SetCharacter may have changed since loading.
    /// </summary>
    protected virtual void OnDestroy()
    {
        if (_Character)
        {
            _Character.OnLoadedEvent -= OnCharacterLoadedFinish;
        }

        if (MonoSingleton<CameraManager>.Instance)
        {
            MonoSingleton<CameraManager>.Instance.ClearCamera();
        }
    }
    #endregion

    #region Loading for character data
    /// <summary>
    /// Clears earlier listeners on the shared SelectRoleCmd, then sends a select request for the
    /// role id the player last used, with no reply callback.
    /// </summary>
    public virtual void OnSigninPlayerRsp(sSigninPlayerResp rsp)
    {
        SelectRoleCmd cmd = Singleton<NetworkUtility>.Instance.GetCmd<SelectRoleCmd>();
        cmd.ClearListen();
        Int64 roleid = rsp.player.lastRoleid;
        cmd.Send(roleid, null);
    }
    #endregion

    #region FingerGestures event (Callbacks)
    #region Events delegate and system
    /// <summary>
    /// There is one private event per gesture kind. Outside code changes them only through the
    /// methods below, and the matching On* method invokes each one.
    /// </summary>
    private event OnDragDelegate OnDragCallBack = null;
    private event OnTapDelegate OnTapCallBack = null;
    private event OnDoubleTapDelegate OnDoubleTapCallBack = null;
    private event OnPinchDelegate OnPinchCallBack = null;
    private event OnFingerDownDelegate OnFingerDownCallBack = null;
    private event OnFingerUpDelegate OnFingerUpCallBack = null;
    private event OnFingerMotionDelegate OnFingerMotionCallBack = null;
    private event OnSwipeDelegate OnSwipeCallBack = null;
    private event OnPointCloudDelegate OnPointCloudCallBack = null;

    /// <summary>
    /// Removing before adding makes registration idempotent: registering the same handler twice
    /// still leaves one copy, so it fires once per gesture. Removing a handler that was never added
    /// does nothing.
    /// </summary>
    public void RegisterOnDragEvent(OnDragDelegate cb)
    {
        OnDragCallBack -= cb;
        OnDragCallBack += cb;
    }

    public void UnregisterOnDragEvent(OnDragDelegate cb)
    {
        OnDragCallBack -= cb;
    }

    public void RegisterOnTapEvent(OnTapDelegate cb)
    {
        OnTapCallBack -= cb;
        OnTapCallBack += cb;
    }


    public void UnregisterOnTapEvent(OnTapDelegate cb)
    {
        OnTapCallBack -= cb;
    }

    public void RegisterOnDoubleEvent(OnDoubleTapDelegate cb)
    {
        OnDoubleTapCallBack -= cb;
        OnDoubleTapCallBack += cb;
    }

    public void UnregisterOnDoubleEvent(OnDoubleTapDelegate cb)
    {
        OnDoubleTapCallBack -= cb;
    }

    public void RegisterOnPinchEvent(OnPinchDelegate cb)
    {
        OnPinchCallBack -= cb;
        OnPinchCallBack += cb;
    }


    public void UnregisterOnPinchEvent(OnPinchDelegate cb)
    {
        OnPinchCallBack -= cb;
    }

    public void RegisterOnFingerDownEvent(OnFingerDownDelegate cb)
    {
        OnFingerDownCallBack -= cb;
        OnFingerDownCallBack += cb;
    }


    public void UnregisterOnFingerDownEvent(OnFingerDownDelegate cb)
    {
        OnFingerDownCallBack -= cb;
    }

    public void RegisterOnFingerUpEvent(OnFingerUpDelegate cb)
    {
        OnFingerUpCallBack -= cb;
        OnFingerUpCallBack += cb;
    }


    public void UnregisterOnFingerUpEvent(OnFingerUpDelegate cb)
    {
        OnFingerUpCallBack -= cb;
    }




    public void RegisterOnSwipeEvent(OnSwipeDelegate cb)
    {
        OnSwipeCallBack -= cb;
        OnSwipeCallBack += cb;
    }

    public void UnregisterOnSwipeEvent(OnSwipeDelegate cb)
    {
        OnSwipeCallBack -= cb;
    }

    public void RegisterOnFingerMotionEvent(OnFingerMotionDelegate cb)
    {
        OnFingerMotionCallBack -= cb;
        OnFingerMotionCallBack += cb;
    }

    public void UnregisterOnFingerMotionEvent(OnFingerMotionDelegate cb)
    {
        OnFingerMotionCallBack -= cb;
    }

    public void RegisterOnPointCloudEvent(OnPointCloudDelegate cb)
    {
        OnPointCloudCallBack -= cb;
        OnPointCloudCallBack += cb;
    }

    public void UnregisterOnPointCloudEvent(OnPointCloudDelegate cb)
    {
        OnPointCloudCallBack -= cb;
    }

    /// <summary>
    /// Takes a snapshot of the current handlers, removes each one, installs cb alone and returns
    /// the snapshot so the caller can restore it later with SetOnDragCBList. Example: with A and B
    /// registered, ClearAndSetOneOnDragCBList(C) leaves only C firing and returns [A, B]. With
    /// nothing registered it returns an empty array, and a null cb leaves the event empty.
    /// </summary>
    public System.Delegate[] ClearAndSetOneOnDragCBList(OnDragDelegate cb)
    {
        System.Delegate[] retList = OnDragCallBack != null ? OnDragCallBack.GetInvocationList() : new System.Delegate[0];
        foreach (var d in retList)
            OnDragCallBack -= d as OnDragDelegate;
        OnDragCallBack += cb;
        return retList;
    }
    /// <summary>
    /// Replaces the handlers rather than merging: any handler added since the snapshot, including
    /// the one ClearAndSet installed, is dropped. Entries that are not OnDragDelegate become null
    /// through the as cast, and adding null changes nothing. The array must not be null.
    /// </summary>
    public void SetOnDragCBList(System.Delegate[] list)
    {
        OnDragCallBack = null;
        foreach (var d in list)
            OnDragCallBack += d as OnDragDelegate;
    }
    /// <summary>
    /// Uses the same snapshot and swap as the drag version, for taps. Restore the handlers with
    /// SetOnTapCBList.
    /// </summary>
    public System.Delegate[] ClearAndSetOneOnTapCBList(OnTapDelegate cb)
    {
        System.Delegate[] retList = OnTapCallBack != null ? OnTapCallBack.GetInvocationList() : new System.Delegate[0];
        foreach (var d in retList)
            OnTapCallBack -= d as OnTapDelegate;
        OnTapCallBack += cb;
        return retList;
    }

    public void SetOnTapCBList(System.Delegate[] list)
    {
        OnTapCallBack = null;
        foreach (var d in list)
            OnTapCallBack += d as OnTapDelegate;
    }
    public System.Delegate[] ClearAndSetOneOnDoubleTapCBList(OnDoubleTapDelegate cb)
    {
        System.Delegate[] retList = OnDoubleTapCallBack != null ? OnDoubleTapCallBack.GetInvocationList() : new System.Delegate[0];
        foreach (var d in retList)
            OnDoubleTapCallBack -= d as OnDoubleTapDelegate;
        OnDoubleTapCallBack += cb;
        return retList;
    }

    public void SetOnDoubleTapCBList(System.Delegate[] list)
    {
        OnDoubleTapCallBack = null;
        foreach (var d in list)
            OnDoubleTapCallBack += d as OnDoubleTapDelegate;
    }

    public System.Delegate[] ClearAndSetOneOnPinchCBList(OnPinchDelegate cb)
    {
        System.Delegate[] retList = OnPinchCallBack != null ? OnPinchCallBack.GetInvocationList() : new System.Delegate[0];
        foreach (var d in retList)
            OnPinchCallBack -= d as OnPinchDelegate;
        OnPinchCallBack += cb;
        return retList;
    }

    public void SetOnPinchCBList(System.Delegate[] list)
    {
        OnPinchCallBack = null;
        foreach (var d in list)
            OnPinchCallBack += d as OnPinchDelegate;
    }

    public System.Delegate[] ClearAndSetOneOnFingerUpCBList(OnFingerUpDelegate cb)
    {
        System.Delegate[] retList = OnFingerUpCallBack != null ? OnFingerUpCallBack.GetInvocationList() : new System.Delegate[0];
        foreach (var d in retList)
            OnFingerUpCallBack -= d as OnFingerUpDelegate;
        OnFingerUpCallBack += cb;
        return retList;
    }

    public void SetOnFingerUpCBList(System.Delegate[] list)
    {
        OnFingerUpCallBack = null;
        foreach (var d in list)
            OnFingerUpCallBack += d as OnFingerUpDelegate;
    }

    /// <summary>
    /// Unlike the other ClearAndSet methods, this one returns null when no handler is registered
    /// and then leaves the event empty without installing cb. A null cb is also skipped.
    /// SetOnFingerDownCBList accepts that null result and leaves the event empty.
    /// </summary>
    public System.Delegate[] ClearAndSetOneOnFingerDownCBList(OnFingerDownDelegate cb)
    {
        if (OnFingerDownCallBack == null)
        {
            return null;
        }
        System.Delegate[] retList = OnFingerDownCallBack.GetInvocationList();
        foreach (var d in retList)
            OnFingerDownCallBack -= d as OnFingerDownDelegate;
        if (cb != null)
            OnFingerDownCallBack += cb;
        return retList;
    }

    public void SetOnFingerDownCBList(System.Delegate[] list)
    {
        OnFingerDownCallBack = null;
        if (list == null)
            return;
        foreach (var d in list)
            OnFingerDownCallBack += d as OnFingerDownDelegate;
    }

    public System.Delegate[] ClearAndSetOneOnSwipeCBList(OnSwipeDelegate cb)
    {
        System.Delegate[] retList = OnSwipeCallBack != null ? OnSwipeCallBack.GetInvocationList() : new System.Delegate[0];
        foreach (var d in retList)
            OnSwipeCallBack -= d as OnSwipeDelegate;
        OnSwipeCallBack += cb;
        return retList;
    }

    public void SetOnSwipeCBList(System.Delegate[] list)
    {
        OnSwipeCallBack = null;
        foreach (var d in list)
            OnSwipeCallBack += d as OnSwipeDelegate;
    }





    #endregion

    #region Dispatch events
    private int dragFingerIndex = -1;
    /// <summary>
    /// Only the finger that started a drag is followed. The Started phase records its index without
    /// notifying handlers, Updated phases from that finger are forwarded, and any other phase from
    /// it resets the index to -1. Example: finger 0 starts, so the index is 0; an Updated from
    /// finger 0 is dispatched, an Updated from finger 1 is ignored, and finger 0 ending resets the
    /// index to -1. Only Fingers[0] is examined, and a gesture with no fingers is ignored.
    /// </summary>
    protected virtual void OnDrag(DragGesture gesture)
    {
        if (!_EventEnabled)
        {
            return;
        }
        if (gesture.Fingers.Count == 0)
            return;
        var finger = gesture.Fingers[0];
        if (gesture.Phase == ContinuousGesturePhase.Started)
            dragFingerIndex = finger.Index;
        else
        {
            if (finger.Index == dragFingerIndex)
            {
                if (gesture.Phase == ContinuousGesturePhase.Updated)
                {
                    if (OnDragCallBack != null)
                    {
                        OnDragCallBack(gesture);
                    }
                }
                else
                    dragFingerIndex = -1;
            }
        }
    }
    /// <summary>
    /// This method and the dispatch methods below forward the gesture to every registered handler
    /// only while _EventEnabled is true. When no handlers are registered, the null check makes the
    /// call a no-op.
    /// </summary>
    protected virtual void OnSwipe(SwipeGesture gesture)
    {
        if (!_EventEnabled)
        {
            return;
        }
        if (OnSwipeCallBack != null)
        {
            OnSwipeCallBack(gesture);
        }
    }

    protected virtual void OnTap(TapGesture gesture)
    {
        if (!_EventEnabled)
        {
            return;
        }
        if (OnTapCallBack != null)
        {
            OnTapCallBack(gesture);
        }
    }
    protected virtual void OnDoubleTap(TapGesture gesture)
    {
        if (!_EventEnabled)
        {
            return;
        }
        if (OnDoubleTapCallBack != null)
        {
            OnDoubleTapCallBack(gesture);
        }
    }
    protected virtual void OnPinch(PinchGesture gesture)
    {
        if (!_EventEnabled)
        {
            return;
        }
        if (OnPinchCallBack != null)
        {
            OnPinchCallBack(gesture);
        }
    }

    protected virtual void OnFingerDown(FingerDownEvent e)
    {
        if (!_EventEnabled)
        {
            return;
        }
        if (OnFingerDownCallBack != null)
        {
            OnFingerDownCallBack(e);
        }
    }

    protected virtual void OnFingerUp(FingerUpEvent e)
    {
        if (!_EventEnabled)
        {
            return;
        }
        if (OnFingerUpCallBack != null)
        {
            OnFingerUpCallBack(e);
        }
    }

    protected virtual void OnCustomGesture(PointCloudGesture e)
    {
        if (!_EventEnabled)
        {
            return;
        }
        if (OnPointCloudCallBack != null)
        {
            OnPointCloudCallBack(e);
        }
    }

    protected virtual void OnFingerMove(FingerMotionEvent e)
    {
        if (!_EventEnabled)
        {
            return;
        }
        if (OnFingerMotionCallBack != null)
        {
            OnFingerMotionCallBack(e);
        }
    }




    #endregion

    /// <summary>
    /// Sets the listed events to null in one step without returning their handlers, so unlike after
    /// a ClearAndSet call, nothing can be restored afterwards.
    /// </summary>
    public void ClearDelegate()
    {
        OnDragCallBack = null;
        OnTapCallBack = null;
        OnDoubleTapCallBack = null;
        OnPinchCallBack = null;
        OnFingerDownCallBack = null;
        OnFingerUpCallBack = null;
        OnPointCloudCallBack = null;
    }
    #endregion

    public void SetEventEnable(bool b)
    {
        _EventEnabled = b;
    }
    public bool GetEventEnable()
    {
        return _EventEnabled;
    }
    public CharacterBehavior GetMainCharacter()
    {
        return _Character;
    }

    public void SetCharacter(CharacterBehavior character)
    {
        _Character = character;
    }

    /// <summary>
    /// This private wrapper is the delegate subscribed in LoadCharacterBehavior and unsubscribed in
    /// OnDestroy. Subclasses override only the public OnCharacterLoaded hook.
    /// </summary>
    private void OnCharacterLoadedFinish(GameObject go, object param)
    {
        OnCharacterLoaded(go, param);
    }

    /// <summary>
    /// Empty hooks for subclasses. Nothing in this class calls OnCharacterEnterState or
    /// OnCharacterExit.
    /// </summary>
    public virtual void OnCharacterEnterState(string statename)
    {

    }

    public virtual void OnCharacterExit(string statename)
    {

    }

    /// <summary>
    /// Called through OnCharacterLoadedFinish whenever the loaded character raises OnLoadedEvent.
    /// </summary>
    public virtual void OnCharacterLoaded(GameObject go, object param)
    {

    }

}
