/*
 * Empty frame subclass whose Start and Update do nothing.
 */
using UnityEngine;

public class UIFrameUpload : UIFrameBase
{
	void Start()
	{

	}

	void Update()
	{
	
	}	
}
