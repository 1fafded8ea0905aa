using UnityEngine;
using AllStarProto;
using AllStarClient;

/// <summary>
/// Screen that hosts the trip frames and switches to the reward frame when a result arrives.
/// </summary>
public class TripUI : UIBase
{
	
	#region MonoBehaviour Functions

	void Awake()
	{
		base.Awake();
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// The frame is shown before it is fetched and filled, so the reward labels are set on a frame
    /// that is already active.
    /// </summary>
    public void ShowReward(RuntimeDataBase data)
    {
        mFrameCollection.Show("Reward");
        UIFrameTripReward frame = mFrameCollection.Get<UIFrameTripReward>("Reward");
        frame.Onchanged(data);
    }

	#endregion
}
