/*
 * VIP screen. It keeps global input enabled while shown. Its buy button sends a VIP purchase of
 * quantity 1 to the server through the runtime player data, and close returns to "Systems".
 */
using UnityEngine;

public class UIFrameVIP : UIFrameBase
{

    public override bool EnableGlobalEvent
    {
        get
        {
            return true;
        }
    }
    // Use this for initialization
    void Start()
    {
        ResetUI();
    }

    void OnEnable()
    {
        ResetUI();
    }

    void ResetUI()
    {

    }


    // Update is called once per frame
    void Update()
    {

    }

    public void OnBuyVIP()
    {
        int num = 1;
        MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData>().BuyVIPFromServer(num);

    }
	
	

    public void OnClose()
    {
        _ParentCollection.Show("Systems");
    }
}
