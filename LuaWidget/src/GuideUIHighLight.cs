using UnityEngine;

/// <summary>
/// Marker component used to find and destroy the UI highlight.
/// </summary>
public class GuideUIHighLight : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
