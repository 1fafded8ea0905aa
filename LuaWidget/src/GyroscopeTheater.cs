/*
 * Hands the scene view to a child gyroscope-driven camera while the theater plays. Play disables
 * the container's non-AR camera and the exercise's mono camera, enables the gyro camera, remembers
 * CameraManager's current camera and installs the gyro camera. Stop reverses these steps, restores
 * the remembered camera and only then calls base.Stop. Update keeps the non-AR camera's object
 * inactive on every frame.
 */
using UnityEngine;

public class GyroscopeTheater : TheaterBase
{
	GyroscopeCameraController _GyroController;
	UnityEngine.Camera _OldCamera;

	public GyroscopeTheaterFactory _Factory;
	
	public GyroscopeGameUI _GameUI;
    
    public GyroscopeTheater() { }
	
	// Use this for initialization
	protected override void Awake ()
	{
		base.Awake();
		_BaseAni  = GetComponent<Animator>();
		_GyroController = GetComponentInChildren<GyroscopeCameraController>();
	}
	
	protected override void Start ()
	{
		base.Start();
		UnityEngine.Camera c = _GyroController.gameObject.GetComponent<UnityEngine.Camera>();
		MonoSingleton<CameraManager>.Instance.SetCamera(c,null);
		_ParentContainer._NoARCamera.gameObject.SetActive(false);
	}

	protected override void Update ()
	{
		if(_ParentContainer._NoARCamera.gameObject.activeSelf)
		{
			_ParentContainer._NoARCamera.gameObject.SetActive(false);
		}
	}

	public override void Play(TheaterContainer container , ARShowConfig.StarRecgnizeItem item)
	{
		base.Play(container , item);

		//Change position
		MiscUtility.ChangeTransformParentZero( null , transform );

		_ParentContainer.EnableNoARCamera(false);

		ARExerciseBase currEx = GameStateController.Instance.GetCurrentExercise<ARExerciseBase>();
		if(currEx != null)
		{
			currEx.EnableMonoCamera(false);
		}

		UnityEngine.Camera camera = _GyroController.gameObject.GetComponent<UnityEngine.Camera>();
		camera.enabled = true;
		// Saved before SetCamera replaces it. If Stop runs before Play, it passes null.
		_OldCamera = MonoSingleton<CameraManager>.Instance.mCurrentCamera;
		MonoSingleton<CameraManager>.Instance.SetCamera(camera ,null);
	}

	public override void Stop()
	{
		UnityEngine.Camera camera = _GyroController.gameObject.GetComponent<UnityEngine.Camera>();
		camera.enabled = false;

		_ParentContainer.EnableNoARCamera(false);

		ARExerciseBase currEx = GameStateController.Instance.GetCurrentExercise<ARExerciseBase>();
		if(currEx != null)
		{
		    currEx.EnableMonoCamera(true);
		}

		MonoSingleton<CameraManager>.Instance.SetCamera(_OldCamera ,null);
		base.Stop();
	}

}
