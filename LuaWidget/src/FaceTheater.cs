/*
 * Lets the user put a face photo into a template and then adjust it. Start finds the child
 * ReactionTNodeFace and switches UploadDataTool into face mode. TakePhoto goes either through
 * PhotoController (when _FaceType is set) or through the face node after hiding every child
 * renderer. OpenGallery always goes through PhotoController. _CanControl decides where gestures
 * go: when true, tap, drag and pinch go to the base theater; when false, drag pans _UITexture and
 * pinch scales it. OnLoadedTexture clears _CanControl, and FaceCancel and OnFaceOver set it again.
 */
using UnityEngine;

public class FaceTheater : MediaTheater
{
	public UITexture _UITexture;
    public ReactionTNodeFace _FaceNode;
	public float smooth = 1.5f;
	public GameObject ClipObj;
	public float ScaleRate = 0.05f;
	public bool _FaceType = false;
	private bool _CanControl = true;
    
    public FaceTheater() { }
	
	protected override void Start () 
	{
		base.Start();

        _FaceNode = transform.GetComponentInChildren<ReactionTNodeFace>();

        MonoSingleton<UploadDataTool>.Instance.SetFaceModel(true);
	}

	protected override void SetItemData(ARShowConfig.StarRecgnizeItem item)
	{
		base.SetItemData(item);

		// Hides the child UIRoot after the base item data has been applied.
		UIRoot uiRoot = transform.GetComponentInChildren<UIRoot>();
		if(null != uiRoot)
		{
			uiRoot.gameObject.SetActive(false);
		}
	}

	protected override void SetTemplateData()
	{
		// Only in non-AR mode and only when an uploaded face texture exists, that texture goes to
		// both the logo material and _UITexture.
		if(!_IsARShow && null != MonoSingleton<UploadDataTool>.Instance._faceTexture)
		{
			_UITextureLogo.sharedMaterial.mainTexture = MonoSingleton<UploadDataTool>.Instance._faceTexture;
			_UITexture.mainTexture = MonoSingleton<UploadDataTool>.Instance._faceTexture; 
		}
	}

	public override void TakePhoto()
	{
		if(null != ClipObj)
		{
			ClipObj.SetActive(false);
		}
		if(_FaceType)
		{
			MonoSingleton<PhotoController>.Instance.TakePhoto(OnLoadedTexture, FaceCancel, _UITextureLogo.sharedMaterial.mainTexture, _PhotoName);	
		}
		else if(null != _FaceNode)
		{
			Renderer[] renderers = base.gameObject.GetComponentsInChildren<Renderer>(true);
			foreach(Renderer r in renderers)
			{
				r.enabled = false;
			}
			_FaceNode.OnStartSetPhotoFromTake(OnFaceOver);
		}
		// Control is left on only when neither photo path ran; e.g. _FaceType false with no face
		// node → true, any other case → false.
		_CanControl = !_FaceType && null == _FaceNode;
	}

	void FaceCancel()
	{
		_CanControl = true;
	}

    void OnFaceOver() {
		// Re-enables the renderers that TakePhoto hid, including inactive ones, and hands gestures
		// back to the base theater.
		Renderer[] renderers = base.gameObject.GetComponentsInChildren<Renderer>(true);
		foreach(Renderer r in renderers)
		{
			r.enabled = true;
		}
		_CanControl = true;
    }

	public override void OpenGallery()
	{
		if(null != ClipObj)
		{
			ClipObj.SetActive(true);
		}
		MonoSingleton<PhotoController>.Instance.OpenGalleryJust(OnLoadedTexture, FaceCancel, _UITextureLogo.sharedMaterial.mainTexture, _PhotoName);
	}

	protected void OnLoadedTexture(object obj, object param)
	{
		Texture textrue = obj as Texture;
		if(textrue != null && _UITexture!= null)
		{
			_UITexture.mainTexture = textrue;
            // Requires _FaceNode. Gestures stay on the texture until OnFaceOver runs.
            _FaceNode.OnSetPhoto(OnFaceOver);
			_CanControl = false;
		}
	}

	public override void OnTap( TapGesture gesture , Camera cam)
	{
		if(_CanControl)
		{
			base.OnTap(gesture , cam);
		}
	}

	public override void OnDrag( DragGesture gesture , Camera cam)
	{
		if(_CanControl)
		{
			base.OnDrag(gesture , cam);
		}
		else
		{
			_UITexture.transform.localPosition += new Vector3(gesture.DeltaMove.x , gesture.DeltaMove.y) * smooth;
			float xPos = _UITexture.transform.localPosition.x;
			float yPos = _UITexture.transform.localPosition.y;
			float zPos = _UITexture.transform.localPosition.z;
			if(gesture.DeltaMove.x <0.0f)
			{
				// Each axis is clamped to ±(512*scale − 360), and only on the side it is moving
				// toward; e.g. scale 1 → [-152, 152], scale 2 → [-664, 664].
				if(_UITexture.transform.localPosition.x <= (360-512 * _UITexture.transform.localScale.x))
				{
					xPos = 360-512 * _UITexture.transform.localScale.x;
				}
			}
			if(gesture.DeltaMove.x >0.0f)
			{
				if(_UITexture.transform.localPosition.x >= (512 * _UITexture.transform.localScale.x -360))
				{
					xPos = 512 * _UITexture.transform.localScale.x -360;
				}
			}
			if(gesture.DeltaMove.y <0.0f)
			{
				if(_UITexture.transform.localPosition.y <= (360-512 * _UITexture.transform.localScale.y))
				{
					yPos = 360-512 * _UITexture.transform.localScale.y;
				}
			}
			if(gesture.DeltaMove.y >0.0f)
			{
				if(_UITexture.transform.localPosition.y >= (512 * _UITexture.transform.localScale.y -360))
				{
					yPos = 512 * _UITexture.transform.localScale.y -360;
				}
			}
			_UITexture.transform.localPosition = new Vector3(xPos , yPos , zPos);
		}
	}

	public override void OnPinch( PinchGesture gesture, Camera cam  )
	{
		if(_CanControl)
		{
			base.OnPinch(gesture , cam);
		}
		else
		{
			// The per-event factor is limited to 1±ScaleRate (0.95 to 1.05 by default). Any scale
			// at or below 1 on x snaps back to exactly 1 on all axes.
			_UITexture.transform.localScale *= Mathf.Clamp(gesture.Delta, 1.0f - ScaleRate, 1.0f + ScaleRate);
			if(_UITexture.transform.localScale.x <= 1)
			{
				_UITexture.transform.localScale = new Vector3(1,1,1);
			}
		}
	}
}
