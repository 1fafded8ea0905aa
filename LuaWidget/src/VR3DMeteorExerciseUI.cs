using UnityEngine;

public class VR3DMeteorExerciseUI : GameUI
{


    // Use this for initialization
    void Start()
    {
        // Shows the InGame frame as soon as the UI starts.
        mFrameCollection.Show("InGame", null);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
