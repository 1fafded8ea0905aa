using UnityEngine;

/// <summary>
/// Album list item. All filling and click behaviour comes from UIItemBase.
/// </summary>
public class UIAlbumItem : UIItemBase
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
