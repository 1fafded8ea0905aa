/*
 * Turns this object to face a camera. Start defaults to Camera.main, and each Update replaces it
 * with the current ARShowExercise's camera: the mono camera in AR state, otherwise the container's
 * non-AR camera. While isTrun is set, Turn aims _BaseTrans at that camera and eases this transform
 * toward _LookatTrans's rotation. Setting IsTrun also captures initRotation the first time, and
 * RestRotation later restores it.
 */
using UnityEngine;

public class AutoTrunFront : MonoBehaviour
{
	
	public Camera camera;
	private Vector3 centerpoint;
	public Transform left;
	public Transform right;
	private float LeftDis;
	private float RightDis;

	public Transform _BaseTrans;
	public Transform _LookatTrans;
	

	public bool isTrun = true;
	public float dot = 1;
	private  Vector3 centerup = new Vector3(0,1,0);
	public float desDot = 120;
	public float trunSpeed = 1;
	public Quaternion initRotation = new Quaternion();
	public Vector3 offset = Vector3.one;
	// Use this for initialization
	void Start ()
	{
		camera = Camera.main;
	}
	
	/// <summary>
	/// Write-only. Setting either value also runs InitRotation.
	/// </summary>
	public bool IsTrun
	{
		set
		{
			isTrun = value;
			InitRotation();
		}
	}
	
	
	private void InitRotation()
	{
		// An all-zero quaternion, the value `new Quaternion()` gives, means nothing has been
		// captured yet. Only the first call records localRotation, and later calls keep it.
		if(initRotation.x ==0f && initRotation.y == 0f && initRotation.z == 0f && initRotation.w == 0f)
		{
			initRotation = transform.localRotation;
		}
	}
	void Update ()
	{
		ARShowExercise ex = GameStateController.Instance.GetCurrentExercise<ARShowExercise>();
		if(ex != null)
		{
			TheaterBase currTheater = ex.GetCurrentShowingTheater();
			if(currTheater != null)
                if(currTheater._ParentContainer != null)
                {
                    if (currTheater._ParentContainer._IsARState)
                        camera = ex.mMonoCamera.gameObject.GetComponent<Camera>();
                    else
                        camera = currTheater._ParentContainer._NoARCamera;
                }
		}
		
		if(isTrun)
			Turn();	
	}
	
	/// <summary>
	/// Logs only the first missing reference, checked in the order camera, left, right, and returns
	/// false.
	/// </summary>
	private bool CheckWidget()
	{
		bool r = true;
		if(camera == null)
		{
			r = false;
			Debug.LogError("camera is nil");
		}
		if(r && !left)
		{
			r = false;
			Debug.LogError("left is nil");
		}
		if(r && !right)
		{
			r = false;
			Debug.LogError("right is nil");
		}
		return r;
		
	}

	private void Turn()
	{
		// _BaseTrans is pointed at the camera position using the camera's negated up vector. This
		// transform then moves 10% of the remaining way toward _LookatTrans each frame, so the
		// easing rate is per frame, not per second.
		_BaseTrans.LookAt(camera.transform.position,-camera.transform.up);

		transform.rotation = Quaternion.Lerp(transform.rotation , _LookatTrans.rotation , 0.1f);
	}
	
	private void Turnx()
	{
		if(!CheckWidget())
			return;
		dot = Quaternion.Angle(transform.rotation , camera.transform.rotation);
		
		
		// Example: with desDot 120 and an angle of 119.8 degrees, the gap is 0.2 < 0.3, so turning
		// stops, though the rotation below still runs this frame.
		float a = Mathf.Abs(dot - desDot);
		if(a < 0.3)
		{
			isTrun = false;
		}
		LeftDis = Vector3.Distance(left.position , camera.transform.position);
		RightDis = Vector3.Distance(right.position , camera.transform.position);
		
		centerpoint = transform.TransformPoint(Vector3.zero);
		// Rotates around its own origin about world up: positive trunSpeed when left is farther
		// from the camera than right, negative otherwise.
		if(LeftDis > RightDis)
		{
			transform.RotateAround(centerpoint,centerup,trunSpeed);
		}
		else
		{
			transform.RotateAround(centerpoint,centerup,-trunSpeed);
		}
	}
	
	public Vector3 Offset
	{
		set
		{
			offset = value;
		}
	}
	public void RestRotation()
	{
		transform.localRotation = initRotation;
	}
	
	
	private void Turn1()
	{
		Quaternion rotation =transform.rotation;
		rotation.SetLookRotation(camera.transform.position);
		Quaternion look = rotation * Quaternion.Euler(offset);
		transform.rotation = Quaternion.Lerp(transform.rotation ,  look, Time.deltaTime);
	}
}
