/*
 * Drives the trip destination picker: it cycles through the trip list from TravelConfig, shows the
 * current destination name, and sends one-day or ten-day trip requests for it. The arrows move the
 * index with wrap-around, and centering a child in the scroll view sets the index through
 * levelDict. When trip data updates arrive, the reward frame is filled and shown.
 */
using UnityEngine;
using System.Collections.Generic;
using AllStarProto;
using AllStarClient;

public class UIFrameTrip : UIFrameWithScrollView
{
	#region Variables

    /// <summary>
    /// Maps scroll-view child names to indexes in travelConfigList, so the order of the names must
    /// match the trip config order.
    /// </summary>
    Dictionary<string,int> levelDict=new Dictionary<string,int>();

    List<sCTrip> travelConfigList;
    sCTrip currTripConfig;
    int index=0;
    string lastName;

    public UILabel _DestinationName;
    public UIFrameTripReward _Reward;
    int _DestinationID=0;

	#endregion


	#region MonoBehaviour Functions

	void Start()
	{
        travelConfigList = Singleton<TravelConfig>.Instance.GetAllTrips();
        // Selects the first trip. Forward, Next and OnChange all assume the list is non-empty.
        if (travelConfigList.Count>0)
        {
            currTripConfig = travelConfigList[0];
            OnChange();
        }

        levelDict.Add("London", 0);
        levelDict.Add("LosAngeles", 1);
        levelDict.Add("Paris", 2);

		base.Start();

		_Collection.SetOnCenterCallback ( new UICenterOnChild.OnCenterCallback ( OnCenterChange ) );
	}
	
	
	// Update is called once per frame
	void Update( ) 
	{
    }
	
	#endregion
	
	
	#region Public functions

    protected override void OnDoUpdate(RuntimeDataBase data)
    {
        if(data as RuntimeTripData!=null)
        {
            _Reward.Onchanged(data);
            OnShowReward();
        }
    }

    public void OnOneDayTrip()
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTripData>().GetTripFromServer(_DestinationID,1);
    }
    public void OnTenDayTrip()
    {
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTripData>().GetTripFromServer(_DestinationID,10);
    }


    /// <summary>
    /// Steps back with wrap-around; with three trips, index 0 goes to 2.
    /// </summary>
    public void Forward()
    {
        if (index > 0)
        {
            index--;
        }
        else
        {
            index = travelConfigList.Count -1;
        }
        currTripConfig = travelConfigList[index];
        OnChange();
    }
    /// <summary>
    /// Steps forward with wrap-around; with three trips, index 2 goes back to 0.
    /// </summary>
    public void Next()
    {
        if (index< travelConfigList.Count-1)
        {
            index++;
        }
        else
        {
            index = 0;
        }
        OnChange();
    }

    private void OnChange()
    {
        currTripConfig = travelConfigList[index];
        _DestinationName.text = currTripConfig.name;
        _DestinationID = currTripConfig.id;
    }
    private void OnShowReward()
    {
        _ParentCollection.Show("Reward");
    }

    public void OnBack()
    {
        GameStateController.Instance.SwitchToHome();
    }

    public void OnCenterChange(GameObject centerObj)
    {
        // Acts only when the centered child changes. A name missing from levelDict throws
        // KeyNotFoundException.
        if (!centerObj.name.Equals(lastName))
        {
            lastName = centerObj.name;
            index = levelDict[lastName];
            OnChange();
        }
    }

	#endregion

}
