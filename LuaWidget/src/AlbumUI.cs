using UnityEngine;

public class AlbumUI : UIBase
{
    /// <summary>
    /// This forwards to UIBase.Awake so the base setup still runs.
    /// </summary>
    void Awake()
    {
        base.Awake();
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
