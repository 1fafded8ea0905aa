/*
 * Sets up a chat scene with two characters found among this object's children, the player's
 * character and an AI character. Each is dressed from the current role's config and equipment. The
 * camera is reset and switched to free 2D mode after the scene event ID is set with the player
 * character. The AI character is then placed at a random spot near the player. Drag and pinch move
 * or zoom the camera only while the player's state machine contains a "Common" state.
 */
using UnityEngine;

using AllStarClient;
using AllStarProto;

public class ChatLogic : BaseLogic {

	public 	sRole 			_AIRole				= null			;
	private AICharacterBehavior	_AICharacter 	= null			;

	public 	ChatUI 			_ChatUI 			= null			;

	protected override void Start()
	{
		this._SceneBehavior = GameObject.FindObjectOfType(typeof(SceneBehavior)) as SceneBehavior;
		
		this._Character = this.gameObject.GetComponentInChildren<MainCharacterBehavior>();
		if(null != this._Character && null != MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole())
		{
			AllStarProto.sRole role = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole();
			var 	equiplist 	= MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentEquips();
			var 	cfg 		= Singleton<RoleConfig>.Instance.GetCRole(role.cid);
			
			this._Character.ChangeCharacter(cfg, equiplist, null);
		}

		// The AI role is read from the same current role as the player's, so both characters get
		// the same config and equipment.
		this._AIRole = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole();
		this._AICharacter = this.gameObject.GetComponentInChildren<AICharacterBehavior>();
		if(null != this._AICharacter && null != this._AIRole)
		{
			AllStarProto.sRole role = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentRole();
			var 	equiplist 	= MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().GetCurrentEquips();
			var 	cfg 		= Singleton<RoleConfig>.Instance.GetCRole(role.cid);
			
			this._AICharacter.ChangeCharacter(cfg, equiplist, null);
		}
		
		MonoSingleton<CameraManager>.Instance.SetCamera(null, null, null);
		this._SceneBehavior.SetEventID(MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeSceneData>().SceneEventID, this._Character);
		
		MonoSingleton<CameraManager>.Instance.ToFree2DMode();

        // insideUnitCircle times 5 gives an offset of length at most 5, used on x and z; y stays
        // level with the player.
        Vector2 v = UnityEngine.Random.insideUnitCircle * 5.0f;
        this._AICharacter.transform.position = _Character.transform.position + new Vector3(v.x, 0, v.y);
	}

	public CharacterBehavior GetAICharacter()
	{
		return this._AICharacter;
	}

	/// <summary>
	/// Set on a pinch's Started phase and cleared on any phase that is neither Started nor Updated,
	/// so only pinches seen from their start zoom the camera.
	/// </summary>
	bool Pinching = false;
	float pinchScaleFactor = 1.0f;

	protected override void OnDrag(DragGesture gesture)
	{
		base.OnDrag (gesture);

		if (this._Character.mISM.ContainsState("Common"))
		{
			MonoSingleton<CameraManager>.Instance.AddDelta(gesture.LastDelta);
		}
	}
	protected override void OnPinch(PinchGesture gesture)
	{
		base.OnPinch (gesture);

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
