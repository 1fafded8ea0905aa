/*
 * Holds the callback event that every test command shares: callers register a handler, and DoEvent
 * passes the response object and error code to each registered handler.
 */
using UnityEngine;

public class NetworkCommandBaseTest
{
	public delegate void OnReceiveDelegate (object rsp,int errorcode);

	protected bool donotDequeue;

	protected event OnReceiveDelegate OnListenEvent;

	public NetworkCommandBaseTest ()
	{

	}

	public virtual string GetName ()
	{
		return "NetworkCommandBase";
	}

	public virtual void OnReceive (byte[] bytes,int errorcode = 0)
	{
	}

	protected virtual void OnDisconnect ()
	{
	}

	public void RegisterListen (OnReceiveDelegate cb)
	{
		// Removing before adding keeps one subscription per handler, so repeated sends with the
		// same callback fire it once.
		OnListenEvent -= cb;
		OnListenEvent += cb;
	}

	public void UnregisterListen (OnReceiveDelegate cb)
	{
		OnListenEvent -= cb;
	}

	public void ClearListen ()
	{
		OnListenEvent = null;
	}

	protected void DoEvent (object obj, int errorcode)
	{
		if (OnListenEvent != null)
		{
			OnListenEvent (obj, errorcode);
		}
	}
}
