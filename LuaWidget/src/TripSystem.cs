/*
 * On Awake, runs the base setup and then has the runtime trip data send all of its requests to the
 * server.
 */
using UnityEngine;
using AllStarProto;
using AllStarClient;


public class TripSystem : MiscSystemBase
{
	
	#region MonoBehaviour Functions
	
	void Awake()
	{
		base.Awake();
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTripData>().DoAllRequestFromServer();
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	#endregion
	
}
