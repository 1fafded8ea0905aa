/*
 * Screen with the shared navigation panel; its setup action shows the frame named Setup.
 */
using UnityEngine;

public class HallUI : UIBaseWithGlobal
{
    protected override void Start()
    {
        base.Start();
    }

	void Update () 
    {
	    
	}
    public void OnSetup()
    {
        mFrameCollection.Show("Setup", null);
    }
}
