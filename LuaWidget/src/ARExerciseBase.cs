/*
 * Base class for AR exercises built on the metaio SDK. Awake gets the SDK object from its manager,
 * picks the mono rendering camera, indexes the trackers under the SDK by cosID, and applies the
 * tracking configuration through a virtual hook that subclasses override. Start gives that camera
 * to the camera manager and subscribes to taps, and OnDestroy unsubscribes. Content is placed on a
 * tracker by reparenting it under the tracker and scaling it once, with its particle settings
 * scaled along with it. Protected helpers start the SDK's instant tracking modes.
 */
using System.Collections.Generic;
using UnityEngine;
using metaio;

public class ARExerciseBase : ExerciseBase
{
	[HideInInspector]
	public metaioSDK mSDK = null;
	[HideInInspector]
	public metaioCamera mMonoCamera = null;
	
	[HideInInspector]
	public Dictionary<int, metaioTracker> mTrackersDic = new Dictionary<int, metaioTracker>();

	/// <summary>
	/// Default scale for content placed on a tracker when the caller passes a scale of 0.
	/// </summary>
	public float mScaleInTracker = 1.0f;

	[HideInInspector]
	public List<GameObject> _ScaledGoList = new List<GameObject>();

	public override string GetSelfName() { return "arexercisebase"; }
	
	protected override void Awake()
	{
		base.Awake();
		MonoSingleton<SoundManager>.Instance.StopMusic();

		//初始化sdk
		mSDK = MonoSingleton<metaioSDKMgr>.Instance.GetSDK();
		MonoSingleton<metaioSDKMgr>.Instance.SetRenderable(true);
		// The camera lookup, tracker indexing and tracking configuration run only when the manager
		// returned an SDK. Otherwise mMonoCamera stays null and the dictionary stays empty.
		if (null != mSDK)
		{
			mSDK.gameObject.SetActive(true);
			//初始化camera
			metaioCamera[] cameras = mSDK.gameObject.GetComponentsInChildren<metaioCamera>(true);
			foreach (metaioCamera curCamera in cameras)
			{
				if (curCamera.cameraType == metaio.CameraType.RenderingMono)
				{
					mMonoCamera = curCamera;
					break;
				}
			}

			ReconstructTracker();
			// This is virtual, so a subclass override runs here during Awake, before any subclass
			// Start.
			ResetTrackingConfig();
		}
	}

	protected void ReconstructTracker()
	{
		mTrackersDic.Clear();
		metaioTracker[] trackers = mSDK.gameObject.GetComponentsInChildren<metaioTracker>(true);
		foreach (metaioTracker curTracker in trackers)
		{
			// Dictionary.Add throws if two trackers share a cosID.
			mTrackersDic.Add(curTracker.cosID, curTracker);
		}
	}

	//默认最基础的tracker，也就是机器坐标为原点的
	public metaioTracker GetDefaultTracker()
	{
		return GetTrackerByCosID(1);
	}

	//根据cos guid 获取tracker
	public metaioTracker GetTrackerByCosID( int id )
	{
		if (mTrackersDic.ContainsKey(id))
		{
			return mTrackersDic[id];
		}
		// An unknown cosID returns null instead of throwing, and callers test the result.
		return null;
	}

	protected override void Start()
	{
		base.Start();

		if (null != mMonoCamera)
		{
			MonoSingleton<CameraManager>.Instance.SetCamera(mMonoCamera.GetComponent<Camera>());
		}


		GameStateController.Instance.GetLogicInstance<BaseLogic>().RegisterOnTapEvent(OnTap);
	}


	protected virtual void ResetTrackingConfig()
	{
		if ( mSDK )
		{
			mSDK.ResetTrackingConfiguration( string.Empty );
		}

	}

	public virtual void CloseTracking()
	{
		if ( mSDK )
		{
			mSDK.Close();
		}
	}

	protected void SetRendererEnable(GameObject go, bool b)
	{
		Renderer[] renders = go.GetComponentsInChildren<Renderer>(true);
		foreach (Renderer r in renders)
		{
			r.enabled = b;
		}

		// Hiding also stops child audio. Showing again turns the renderers back on but does not
		// restart any sound.
		if (!b)
		{
			AudioSource[] arr = go.GetComponentsInChildren<AudioSource>(true);
			foreach (AudioSource s in arr)
			{
				s.Stop();
			}
		}
	}

	protected virtual void OnSetTrackingConfigurationOK(int result)
	{
		// A nonzero result removes the loading screen. Zero is logged as a failed load and the
		// loading screen stays.
		if (result != 0)
		{
			GameStateController.Instance.RemoveLoadingRoot();
		}
		else
		{
			ATrace.LogError("Tracking Config Load Failed!");
		}
	}

	void Update()
	{
	}	

	void OnDestroy()
	{
		if (GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
		{
			GameStateController.Instance.GetLogicInstance<BaseLogic>().UnregisterOnTapEvent(OnTap);
		}
	}

	protected bool SetObject2Tracker(GameObject go, int cosID, float scale = 0)
	{
		metaioTracker tracker = GetTrackerByCosID(cosID);
		if (tracker)
		{
			SetObject2Tracker(go, tracker, scale);
			return true;
		}
		ATrace.Log("AR Tracker No Found", "ARExerciseBse");
		return false;
	}

	public void SetObject2Tracker(GameObject go, metaioTracker tracker, float scale = 0)
	{
		// A scale of 0 means "use mScaleInTracker", so zero itself cannot be requested as a scale.
		if (scale == 0)
		{
			scale = mScaleInTracker;
		}
		if (tracker)
		{
			MiscUtility.ChangeTransformParentZeroNoScale(tracker.gameObject.transform, go.transform);
			// ScaleGo skips objects it has already scaled, so attaching an object again keeps its
			// first scale.
			ScaleGo(go, scale);
		}
	}

	public void ScaleGo(GameObject go, float scale)
	{
		if (!_ScaledGoList.Contains(go))
		{
			SetScale(go, scale);

			_ScaledGoList.Add(go);
		}
	}

	void SetScale(GameObject go, float scale)
	{
		go.transform.localScale = scale * Vector3.one;

		ParticleSystem[] particles = go.GetComponentsInChildren<ParticleSystem>(true);
		foreach (ParticleSystem p in particles)
		{
			// Speed, size and gravity are multiplied so the effect matches the scaled object. For
			// example, scale 2 turns a startSize of 0.5 into 1.0.
			p.startSpeed *= scale;
			p.startSize *= scale;
			p.gravityModifier *= scale;
		}
	}

	public void EnableMonoCamera(bool b)
	{
		if (null != mMonoCamera)
		{
			mMonoCamera.enabled = b;
			// This toggles both the metaio camera component and the Unity Camera on the same
			// object. Enabling also makes it the camera manager's current camera.
			GetMonoCamera().enabled = b;
			if (b)
			{
				MonoSingleton<CameraManager>.Instance.SetCamera(GetMonoCamera());
			}
		}
	}

	public Camera GetMonoCamera()
	{
		return mMonoCamera.gameObject.GetComponent<Camera>();
	}

	public override void OnTap (TapGesture gesture)
	{
		MonoSingleton<AndroidPluginController>.Instance.CameraFocus();
	}

	protected void Set2Instant2D()
	{
		MetaioSDKUnity.startInstantTracking( "INSTANT_2D", string.Empty);
	}

	protected void Set22DRectified()
	{
		MetaioSDKUnity.startInstantTracking( "INSTANT_2D_GRAVITY", string.Empty );
		// This mode and the SLAM modes below also turn off Unity's immediate-mode GUI. The plain
		// 2D and 3D modes leave it on.
		UnityEngine.GUI.enabled = false;
	}

	protected void Set23D()
	{
		MetaioSDKUnity.startInstantTracking( "INSTANT_3D", string.Empty );
	}

	protected void Set22DSlam()
	{
		MetaioSDKUnity.startInstantTracking( "INSTANT_2D_GRAVITY_SLAM", string.Empty );
		UnityEngine.GUI.enabled = false;
	}

	protected void Set22D_SLAM_Sensor()
	{
		MetaioSDKUnity.startInstantTracking("INSTANT_2D_GRAVITY_SLAM_EXTRAPOLATED", string.Empty);
		UnityEngine.GUI.enabled = false;
	}
}
