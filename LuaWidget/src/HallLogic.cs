/*
 * Runs the hall scene. On start it requests activity and mail data from the server and starts the
 * "home" music. Entering "Common" switches the camera to free 2D mode, and entering
 * "ReactionMainScene" switches it to lock mode. Drag and pinch move or zoom the camera only when
 * events are enabled and the character's state machine contains "Common".
 */
using UnityEngine;

using AllStarClient;
using AllStarProto;

public class HallLogic : BaseLogic {
	
	/// <summary>
	/// Pinching is true only between a Started phase and the next phase that is neither Started nor
	/// Updated; Updated phases outside that window do not zoom.
	/// </summary>
	bool Pinching = false;
	float pinchScaleFactor = 1.0f;

	protected override void Start()
	{
		base.Start();
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeActivityData>().DoAllRequestFromServer();
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeMailData>().DoAllRequestFromServer();
        //播放bgm
        MonoSingleton<SoundManager>.Instance.StartPlayMusic("audio/base", "home", true);
	}
	
    public override void OnCharacterEnterState(string statename)
    {
        if (statename == "Common")
        {
            MonoSingleton<CameraManager>.Instance.ToFree2DMode();
        }
        else if (statename == "ReactionMainScene") 
        {
            MonoSingleton<CameraManager>.Instance.ToLockMode();
        }
    }

    public override void OnCharacterExit(string statename)
    {
        
    }

	protected override void OnDrag(DragGesture gesture)
	{
        base.OnDrag(gesture);

		// The base handler still runs before this check, so only the camera movement is blocked
		// when events are disabled.
		if (!_EventEnabled) return ;

		if (this._Character.mISM.ContainsState("Common"))
		{
			MonoSingleton<CameraManager>.Instance.AddDelta(gesture.LastDelta);
		}
	}
	protected override void OnPinch(PinchGesture gesture)
	{
		base.OnPinch(gesture);

		if (!_EventEnabled) return ;

		if (this._Character.mISM.ContainsState("Common"))
		{
			if (gesture.Phase == ContinuousGesturePhase.Started)
			{
				Pinching  = true;
			}
			else if (gesture.Phase == ContinuousGesturePhase.Updated)
			{
				if (Pinching)
				{
					MonoSingleton<CameraManager>.Instance.Zoom(gesture.Delta.Centimeters() * pinchScaleFactor);
				}
			}
			else
			{
				if (Pinching)
				{
					Pinching = false;
				}
			}								
		}
	}
}
