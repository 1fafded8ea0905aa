/*
 * Shows or hides the reconnect panel and passes the opposite state to SetRocker; both do nothing
 * while the panel is unset.
 */
using UnityEngine;

public class WaitingIndicator : Singleton<WaitingIndicator>
{
	public Transform panelReconnect;
	private GameObject joy=null;
	// Use this for initialization
	void Awake ()
	{

	}

	public void Show ()
	{
		if (panelReconnect != null)
		{
			panelReconnect.gameObject.SetActive (true);
			SetRocker(false);
		}
	}

	public void Hide ()
	{
		if (panelReconnect != null)
		{
			panelReconnect.gameObject.SetActive (false);
			SetRocker(true);
		}
	}

	public void SetRocker(bool state)
	{
		if (joy == null)
		{
			// Searched by name until it is found, then reused from the cache.
			joy = GameObject.Find("Joystick");
		}
		if (joy != null)
		{
		}
	}
}
