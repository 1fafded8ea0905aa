/*
 * Singleton that keeps at most one weather effect alive. Update watches _CurrentType, which can be
 * edited in the Inspector, and calls ChangeType when it changes. ChangeType destroys the old
 * effect, instantiates the matching prefab and places it 15 units above the BaseLogic character.
 * Sunny has no prefab, so switching to it only clears the effect.
 */
using UnityEngine;

public class SceneWeatherController : MonoSingleton<SceneWeatherController>
{
	public enum EWEATHER_TYPE
	{
		EWT_SUNNY = 0, //晴天
		EWT_RAIN = 1, //下雨
		EWT_SNOW = 2, //下雪
		EWT_CLOUDY = 3, //多云
		EWT_TORNADO = 4, //龙卷风
	}
	public GameObject rainPrefab;
	public GameObject snowPrefab;
	public GameObject cloudyPrefab;
	public GameObject tornadoPrefab;


	public EWEATHER_TYPE _CurrentType;
	/// <summary>
	/// Defaults to EWT_SUNNY, so a non-sunny starting type is applied on the first Update.
	/// </summary>
	EWEATHER_TYPE _PreType;

	[HideInInspector]
	public GameObject _CurrentEffect;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(_CurrentType != _PreType)
		{
			ChangeType(_CurrentType);
			_PreType = _CurrentType;
		}
	}

	public void ChangeType(EWEATHER_TYPE type)
	{
		if(_CurrentEffect != null)
		{
			DestroyImmediate(_CurrentEffect);
		}

		_CurrentType = type;
		GameObject go = GetEffect(type);

		if(go)
		{
			// _CurrentEffect holds the spawned instance, so the destroy above
			// removes the previous effect.
			GameObject effect = Instantiate(go);
			_CurrentEffect = effect;
			// Without a BaseLogic the effect stays at the prefab's own position.
			if(GameStateController.Instance.GetLogicInstance<BaseLogic>() != null)
			{
				Vector3 v = GameStateController.Instance.GetLogicInstance<BaseLogic>()._Character.transform.position;
				v.y += 15.0f;
				effect.transform.position = v;
			}
		}




	}

	GameObject GetEffect(EWEATHER_TYPE type)
	{
	switch(type)
		{
		case EWEATHER_TYPE.EWT_RAIN:
			return rainPrefab;
		case EWEATHER_TYPE.EWT_SNOW:
			return snowPrefab;
		case EWEATHER_TYPE.EWT_TORNADO:
			return tornadoPrefab;
		case EWEATHER_TYPE.EWT_CLOUDY:
			return cloudyPrefab;
		}

		// EWT_SUNNY and any unlisted value yield no effect.
		return null;
	}


}
