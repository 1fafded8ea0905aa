/*
 * Face-tracking AR mode. It loads a character and keeps it hidden until the face tracker reports a
 * face, then shows it with a kiss animation, a random particle effect and wings attached to its
 * back bone. When the face is lost, all of these are hidden again and the UI's face frame is
 * shown. Its ResetTrackingConfig override, called from the base Awake, recreates the SDK
 * environment, settles the screen orientation, starts the camera and loads the FACE configuration.
 * A face can be reported before the character finishes loading, so the last found state is stored
 * and replayed once the avatar is ready.
 */
using UnityEngine;
using System.Collections;
using AllStarProto;
using System.Collections.Generic;
using metaio;

public class ARFaceExercise : ARExerciseBase
{
	public metaioTracker _metaioTracker;

	private Animator _Anim;
	private int _CurrentCosID = 1;
	public MainCharacterBehavior _Character;
	private Transform backTransform = null;
	private string _CurrentStartName;
	/// <summary>
	/// The ID returned by the particle manager for the running effect. 0 means no effect is
	/// running.
	/// </summary>
	private long _CurrentEffectID;

	/// <summary>
	/// One name is picked at random each time a face is found. Random.Range with int bounds
	/// excludes the upper bound, so the index is 0 to 2.
	/// </summary>
	private string[] effectsName = new string[]{"Effect_heart", "Effect_kiss", "Effect_star"};

	public GameObject wings;
	private GameObject wingsEffect;

	/// <summary>
	/// This overrides the base method, so calls through the base type also return the face mode
	/// name.
	/// </summary>
	public override string GetSelfName() { return "arface"; }

	void Start()
	{
		base.Start();
		List<sEquip> cm = new List<sEquip>();
		sCRole role = Singleton<RoleConfig>.Instance.GetCRoleByBundleName("starsinger");
		_Character.ChangeCharacter(role, cm, OnCharacterLoadCompleted);

		// Rebuilds the cosID map before subscribing to the face tracker's events.
		ReconstructTracker();
		_metaioTracker.ARTrackerEvent += new metaioTracker.ARTrackerDelegate(TrackerEvent);

		// The wings are spawned hidden here. They are reparented to the character's back bone only
		// after the character has loaded.
		wingsEffect = Instantiate(wings);
		wingsEffect.transform.localPosition = Vector3.zero;
		wingsEffect.transform.localRotation = Quaternion.identity;
		wingsEffect.transform.localScale = new Vector3(1,1,1);
		wingsEffect.SetActive(false);
	}

	void OnDestroy()
	{
		_metaioTracker.ARTrackerEvent -= new metaioTracker.ARTrackerDelegate(TrackerEvent);
	}

	private void OnCharacterLoadCompleted(object go, object param)
	{
		StartCoroutine(SetFalse(go as GameObject));
		// backTransform also serves as a first-load flag, so the wings are attached to the bone
		// only once, even if the character loads again.
		if (null == backTransform)
		{
			backTransform = MiscUtility.FindTransformRecursive(_Character.transform, "BackA_M");
			wingsEffect.transform.parent = backTransform;
			wingsEffect.transform.localPosition = Vector3.zero;
			wingsEffect.transform.localRotation = Quaternion.identity;
			wingsEffect.transform.localScale = new Vector3(1,1,1);
		}
	}

	private IEnumerator SetFalse(GameObject go)
	{
		// Waits frame by frame until the avatar finishes loading, plus one more frame, before
		// taking the Animator and hiding the model.
		while (go.GetComponentInParent<CharacterAvatarBehavior>().CurrentAvatar.IsAvatarLoading())
		{
			yield return 0;
		}

		yield return 0;

		_Character.mISM.Exit();
		_Anim = go.GetComponentInChildren<Animator>();
		
		SetRendererEnable(go, false);

		// If a face was found during loading, the found handling is replayed now that the Animator
		// has been set.
		if (_hasFound)
		{
			TrackerEvent(1, _hasFound);
		}
	}

	private bool _hasFound = false;

	private void TrackerEvent(int cosID, bool found)
	{
		// Stored so SetFalse can replay a found event that arrived while the character was still
		// loading.
		_hasFound = found;

		ARFaceUI ui = GameStateController.Instance.GetCurrentUI<ARFaceUI>();
		
		if (found)
		{
			ATrace.Log("face : " + _metaioTracker.transform.position.z);

			SetRendererEnable(_Character.gameObject, true);
			_Anim.Play("Base Layer.ARface.Kiss1");
			_Anim.Play("Face Layer.Kiss1");
			
			ui.ShowFaceFrame(false);
			string randomEffect = effectsName[Random.Range(0, effectsName.Length)];
			_CurrentEffectID = Singleton<ParticleEffectMgr>.Instance.StartPlayEffect("effect/arface", randomEffect, new Vector3(0, 110.0f, 0), _Character.transform, 30, true, "CharacterPhysics");

			if (null != wingsEffect)
			{
				wingsEffect.SetActive(true);
			}
		}
		else
		{
			SetRendererEnable(_Character.gameObject, false);
			ui.ShowFaceFrame(true);
			
			// Only stops an effect that was actually started. Resetting the ID to 0 keeps a second
			// lost event from stopping it again.
			if (_CurrentEffectID != 0)
			{
				Singleton<ParticleEffectMgr>.Instance.StopEffect(_CurrentEffectID);
				_CurrentEffectID = 0;
			}
			
			if (null != wingsEffect)
			{
				wingsEffect.SetActive(false);
			}
		}
	}

	//反转前后置摄像头
	public void OnSwitch()
	{
		// Facing toggles between 1 and 2, and any other value becomes 1. The camera is stopped,
		// the screen is forced to portrait and reported to the SDK, and then the camera restarts
		// with the new facing.
		if (mSDK.cameraFacing == 1)
		{
			mSDK.cameraFacing = 2;
		}else{
			mSDK.cameraFacing = 1;
		}
		MetaioSDKUnity.stopCamera();
		Screen.orientation = ScreenOrientation.Portrait;
		MetaioSDKUnity.updateScreenOrientation(Screen.orientation);
		ATrace.Log( "Starting the default camera with facing: " + mSDK.cameraFacing);
		MetaioSDKUnity.startCamera( mSDK.cameraFacing );
	}

	protected override void ResetTrackingConfig()
	{
		MetaioSDKUnity.stopCamera();
		//创建sdk环境
		int result = MetaioSDKUnity.createMetaioSDKUnity(  mSDK.parseApplicationSignature() );
		// A result of 0 counts as success here. Any other value is only logged, and setup
		// continues.
		if ( result == 0 )
		{
			ATrace.Log( "metaio SDK created successfully" );
		}
		else
		{
			ATrace.LogError( "Failed to create metaio SDK!" );
		}
		
		// set orientation and start preview

		bool useLandscape = false;
		// An Unknown orientation is replaced by the one matching the device, or portrait when none
		// matches, so the SDK gets a concrete value. Afterwards the screen is switched to
		// auto-rotation.
		if ( Screen.orientation == ScreenOrientation.Unknown )
		{
			useLandscape = true;
			ATrace.Log( "Fixing unknown orientation problem" );
			switch ( Input.deviceOrientation )
			{
			case DeviceOrientation.Portrait:
				Screen.orientation = ScreenOrientation.Portrait;
				break;
			case DeviceOrientation.PortraitUpsideDown:
				Screen.orientation = ScreenOrientation.PortraitUpsideDown;
				break;
			case DeviceOrientation.LandscapeLeft:
				Screen.orientation = ScreenOrientation.LandscapeLeft;
				break;
				
			case DeviceOrientation.LandscapeRight:
				Screen.orientation = ScreenOrientation.LandscapeRight;
				break;
				
			default:
				Screen.orientation = ScreenOrientation.Portrait;
				break;
			}
			
		}

		MetaioSDKUnity.updateScreenOrientation( Screen.orientation );
		
		if ( useLandscape )
		{
			// Auto-rotation is turned on only after the SDK has received the concrete orientation.
			Screen.orientation = ScreenOrientation.AutoRotation;
		}
		
		ATrace.Log( "Starting the default camera with facing: " + mSDK.cameraFacing);
		MetaioSDKUnity.startCamera( mSDK.cameraFacing );


		//设置sdk到face模式下
		if (mSDK)
		{
			// The value returned by loading the FACE configuration goes to
			// OnSetTrackingConfigurationOK, which treats nonzero as success.
			OnSetTrackingConfigurationOK(MetaioSDKUnity.setTrackingConfigurationFromAssets( "FACE"));
		}
	}
}
