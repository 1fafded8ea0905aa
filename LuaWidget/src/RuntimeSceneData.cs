/*
 * Holds the current scene name and event ID, defaulting to "home" and "100001"; the lifecycle
 * overrides only report success.
 */
using UnityEngine;

public class RuntimeSceneData : RuntimeDataBase
{
    public string SceneName = "home";
    public string SceneEventID = "100001";

    public RuntimeSceneData()
    {

    }

    public void SetSceneData(string scene, string eventid)
    {
        // An empty event ID falls back to the default, while null is stored as given.
        if(eventid == string.Empty)
        {
            eventid = "100001";
        }

        SceneName = scene;
        SceneEventID = eventid;
    }

    public override bool InitializeData()
    {
        return true;
    }

    public override bool InitializeLocal()
    {
        return true;
    }

    public override void FinalizeData()
    {

    }
}
