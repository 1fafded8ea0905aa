/*
 * Gathers the scene's born point, transfer points and camera boundary from children in Awake.
 * SetEvent then places a character at the born point and gives the boundary to CameraManager.
 */
using UnityEngine;

public class SceneEventCollection : MonoBehaviour
{
	[HideInInspector]
	public SceneCharacterBornPoint _BornPoint;
	[HideInInspector]
	public SceneTransferPoint[] _TransferPointArr;
	[HideInInspector]
	public CameraBoundry _CameraBoundry;

	public string mEventCollectionID = "100001";

	// Use this for initialization
	void Awake()
	{
		_BornPoint = gameObject.GetComponentInChildren<SceneCharacterBornPoint>();
		_TransferPointArr = gameObject.GetComponentsInChildren<SceneTransferPoint>();
		_CameraBoundry = gameObject.GetComponentInChildren<CameraBoundry>();
	}

	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	public void SetEvent(CharacterBehavior character)
	{
		// Unity's bool conversion also skips destroyed characters.
		if(_BornPoint != null && character)
		{
			_BornPoint.SetBorn(character);
		}

		if(_CameraBoundry != null)
		{
			MonoSingleton<CameraManager>.Instance.SetBoundry(_CameraBoundry);
		}
	}

	
}
