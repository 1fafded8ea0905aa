/*
 * On the first Start for a given GuideName, activates ShowObject and marks the guide done at once,
 * so it shows only once per player.
 */
using UnityEngine;

public class ARGuideObject : MonoBehaviour 
{
    public string GuideName;
    public GameObject ShowObject;

	// Use this for initialization
	void Start () 
    {
        if (MonoSingleton<ARGuideCache>.Instance.IsGuideDone(GuideName))
        {
            this.enabled = false;
            return;
        }
        if (ShowObject != null)
        {
            ShowObject.SetActive(true);
        }

        MonoSingleton<ARGuideCache>.Instance.GuideDone(GuideName);
	}
}
