/*
 * Shows the result of a trip: the rarity sprite and the name, description and piece count from the
 * first award in the trip response, with piece details looked up in AlbumConfig. OnHide switches
 * the parent collection back to the trip frame.
 */
using UnityEngine;
using AllStarProto;
using AllStarClient;
using System.Collections.Generic;

public class UIFrameTripReward : UIFrameBase
{
	
	#region MonoBehaviour Functions

    public UISpriteKVHelper Rarity;
    public UILabel equipName;
    public UILabel equipNum;
    public UILabel equipDec;
    public UISprite equipIcon;



    int rarityIndex;

	// Use this for initialization
	void Start () 
	{
        List<sCTrip> tripData = Singleton<TravelConfig>.Instance.GetAllTrips();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	#endregion
	
	#region Public functions

	public void Onchanged( RuntimeDataBase data ) 
	{
        if(data as RuntimeTripData != null)
        {
            List<sProbStuffs> award = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimeTripData>()._CurrentAward.award;
            sTripResp tripResp = (data as RuntimeTripData)._CurrentAward;
            // With no awards the argument is 0; otherwise it is the first award's prob divided by
            // the first weight9 entry.
            SetRarity(tripResp.award.Count > 0 ? tripResp.award[0].prob/tripResp.weight9[0]*1f : 0f);

            if (tripResp.award.Count>0)
            {
                sStuff subItem = tripResp.award[0].stuffs;
                if(subItem.pieces.Count>0)
                {
                    int tripRewardId = subItem.pieces[0];
                    sCPiece tripConfig = Singleton<AlbumConfig>.Instance.GetCPiece(tripRewardId);
                    equipName.text = tripConfig.name;
                    equipDec.text = tripConfig.desc;
                }
                // Shows how many piece ids the first award holds, and is set even when that number
                // is zero.
                equipNum.text = subItem.pieces.Count.ToString();
            }
             
        }
	}

	public void SetRarity( float r )
	{
        rarityIndex = 2;
        Rarity.Refresh(rarityIndex.ToString());
	}


    public void OnHide()
    {
        _ParentCollection.Show("Trip");
    }
	#endregion
	
}
