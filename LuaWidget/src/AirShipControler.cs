/*
 * Keeps an AutoTrunFront turning toward whichever camera is current, once an Animator-driven
 * action has finished. Start finds the scene's AutoTrunFront and TheaterBase and switches turning
 * off. ActionOver turns the Animator off, records the starting rotation and dot product, and arms
 * the per-frame logic. From then on, Update sends the current camera and an AR or non-AR offset to
 * AutoTrunFront and resets its rotation when the camera's name changes. It then runs a three-step
 * check on the rotation dot product that switches turning back on once the orientation has
 * settled.
 */
using UnityEngine;

public class AirShipControler : MonoBehaviour
{

	public UnityEngine.Camera _Camera;
	AutoTrunFront movie;
	public TheaterBase _theaterbase;
	private bool actionOver;
	public Vector3 NoArVec = Vector3.one;
	public Vector3 ArVec = Vector3.one;
	private Quaternion lastRotation;
	private string lastCamera = string.Empty;
	private float temp;
	private bool isTrunBegin;
	private bool isTrunEnd = false;
	private float lastDot = 0;
	// Use this for initialization
	void Start ()
	{
		
		movie = FindObjectOfType<AutoTrunFront>();
		movie.isTrun = false;
		actionOver = false;
		if(_theaterbase == null)
			_theaterbase = FindObjectOfType<TheaterBase>();
	}

	
	/// <summary>
	/// The float argument is ignored. Setting IsTrun also makes AutoTrunFront capture its initial
	/// rotation on the first call. Until this runs, Update does nothing.
	/// </summary>
	private void ActionOver(float a)
	{
	
		movie.IsTrun = true;
		GetComponent<Animator>().enabled = false;
		actionOver = true;
		lastRotation = transform.rotation;
		isTrunBegin = false;
		isTrunEnd = false;
		lastDot = GetSelfToCamermDot ();
	}
	
	public void SetCamera(Camera camera)
	{
		if(movie != null)
		{
			movie.camera = camera;
			
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(actionOver)
		{
			UpdateCamera();
			TrunCamera();
		}
	}
	
	private float GetSelfToCamermDot()
	{
		// Used only to detect change, and compared with exact float equality.
		return Quaternion.Dot(transform.rotation,GetCurCamera().transform.rotation);
	}

	/// <summary>
	/// Example with lastDot 0.9: a frame reading 0.8 begins a turn and stores 0.8, the next 0.8
	/// frame ends it, and a third 0.8 frame sets movie.IsTrun and clears both flags.
	/// </summary>
	private void TrunCamera()
	{
		if(lastDot != GetSelfToCamermDot() && !isTrunBegin)
		{
			isTrunBegin = true;
			lastDot = GetSelfToCamermDot();
			return;
		}
		if(isTrunBegin && lastDot == GetSelfToCamermDot())
		{
			isTrunBegin = false;
			isTrunEnd = true;
			lastDot = GetSelfToCamermDot();
			return;
		}
		if(isTrunEnd && lastDot == GetSelfToCamermDot())
		{
			movie.IsTrun = true;
			isTrunEnd = false;
			isTrunBegin = false;
		}
		else
			lastDot = GetSelfToCamermDot();
	}
	
	private void TrunSelf()
	{
		if(lastRotation != transform.rotation && !isTrunBegin)
		{
			isTrunBegin = true;
			lastRotation = transform.rotation;
			return;
		}
		if(isTrunBegin && lastRotation == transform.rotation)
		{
			isTrunBegin = false;
			isTrunEnd = true;
			lastRotation = transform.rotation;
			return;
		}
		if(isTrunEnd && lastRotation == transform.rotation)
		{
			movie.IsTrun = true;
			isTrunEnd = false;
			isTrunBegin = false;
		}
		else
			lastRotation = transform.rotation;
	}
	
	
	private Camera GetCurCamera()
	{
		// With no explicit camera, _theaterbase must be non-null here.
		if(_Camera == null)
		{
			return _theaterbase.GetCurCamera();
		}
		return _Camera;
	}
	
	private void UpdateCamera()
	{
		if(_theaterbase != null)
		{
			Camera c = GetCurCamera();
			SetCamera(c);
			// A camera whose name contains "Mono" gets ArVec; any other camera gets NoArVec.
			if(c.name.IndexOf("Mono") >=0)
				movie.Offset = ArVec;
			else
				movie.Offset = NoArVec;
			// lastCamera starts empty, so the first camera seen always triggers RestRotation.
			if(!lastCamera.Equals(c.name))
			{
				movie.RestRotation();
				lastCamera = c.name;
			}
		}
	}
}
