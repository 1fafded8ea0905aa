/*
 * Hub screen. It returns true for EnableGlobalEvent, so showing it turns global input back on. Its
 * buttons open other frames in the collection ("ActivityMain", "MailList", "Setup") or switch the
 * game state to map, avatar, or a named misc system.
 */
using UnityEngine;

public class UIFrameSystems : UIFrameBase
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

    public void OnAlbum()
    {

        GameStateController.Instance.SwitchToMiscSystem("album", "album");
    }

    public void OnTravel()
    {

        GameStateController.Instance.SwitchToMiscSystem("trip", "trip");
    }

    public void OnFriend()
    {
        // The friend button opens the activity menu frame.
        _ParentCollection.Show("ActivityMain");
  
    }

    public void OnMail()
    {
        _ParentCollection.Show("MailList");
        
    }
     
    public void OnSetup()
    {
		_ParentCollection.Show("Setup");
    }

    public void OnBigMap()
    {
        GameStateController.Instance.SwitchToMap();
    }

    public void OnAvatar()
    {
        GameStateController.Instance.SwitchToAvatar();
    }

}
