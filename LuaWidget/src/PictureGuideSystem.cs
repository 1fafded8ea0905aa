using UnityEngine;

/// <summary>
/// Scene system for the picture guide screen. The base Awake still pairs logic with UI.
/// </summary>
public class PictureGuideSystem : MiscSystemBase
{
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
