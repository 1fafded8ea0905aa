using UnityEngine;

public class ARCharacterShotUI : UIBase 
{
	// Use this for initialization
	void Awake () 
    {
        base.Awake();
	}

    void Start()
    {
        // Starts on the guide frame before the exercise state machine shows any frame.
        mFrameCollection.Show("Guide");
    }
}
