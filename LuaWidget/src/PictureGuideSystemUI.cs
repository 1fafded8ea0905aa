using UnityEngine;

/// <summary>
/// UI side of the picture guide scene. All behaviour comes from UIBase.
/// </summary>
public class PictureGuideSystemUI : UIBase
{
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
