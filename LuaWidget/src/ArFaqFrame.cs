/*
 * FAQ frame: finds its back button if it is not assigned in the inspector, and makes it return to
 * the "Main" frame.
 */
using UnityEngine;

public class ArFaqFrame : UIFrameWithScrollView {

	public UIButton _BtnExit;
	
	// Use this for initialization
	void Start () {
		
		base.Start();
        
        WidgetInit();
        
        EventInit();
	}

    void WidgetInit()
    {
        if(_BtnExit == null)
        {
            _BtnExit = transform.FindChild("Back-BT").GetComponent<UIButton>(); 
        }
    }
    
    void EventInit()
    {
        _BtnExit.onClick.Add(new EventDelegate(() =>
        {
            var ui = GameStateController.Instance.GetCurrentUI<ArSetupUi>();
            ui.GetFrameCollection().Show("Main");
        }));
    }
}
