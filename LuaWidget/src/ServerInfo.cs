using UnityEngine;
/// <summary> Server info. </summary>
public class ServerInfo
{
	/// <summary>
	/// The server's display name; Reset and SetValue keep it in step with the other fields.
	/// </summary>
	public string serverName = string.Empty;
	/// <summary> The ip. </summary>
	public string IP = string.Empty;
	/// <summary> The port. </summary>
	public int port;
	/// <summary> The state. </summary>
	public int state;
	/// <summary> The ID. </summary>
	public int ID;
	/// <summary> Is gift. </summary>
	public bool isGift;
	/// <summary> Is new. </summary>
	public bool isNew;
	/// <summary> RolenamePort </summary>
	public int rolenamePort;

	/// <summary> Initializes a new instance of the <see cref="ServerInfo"/> class. </summary>
	public ServerInfo ()
	{
	}
	/// <summary>
	/// Optional arguments default to the same values Reset writes, so a server built from id, name,
	/// ip and port alone starts with state 0 and both flags false.
	/// </summary>
	public ServerInfo (int _id, string _name, string _ip, int _port, int _state = 0, bool _gift = false, bool _new = false, int _role = 0)
	{
		ID = _id;
		serverName = _name;
		IP = _ip;
		port = _port;
		state = _state;
		isGift = _gift;
		isNew = _new;
		rolenamePort = _role;
	}
	public void Reset ()
	{
		ID = 0;
		serverName = string.Empty;
		IP = string.Empty;
		port = 0;
		state = 0;
		rolenamePort = 0;
		isGift = false;
		isNew = false;
	}
	/// <summary> Sets the value. </summary>
	/// <param name="info"> Info. </param>
	public void SetValue (ServerInfo info)
	{
		ID = info.ID;
		serverName = info.serverName;
		IP = info.IP;
		port = info.port;
		state = info.state;
		isGift = info.isGift;
		isNew = info.isNew;
		rolenamePort = info.rolenamePort;
	}
	/// <summary> Prints the info. </summary>
	/// <returns> The info. </returns>
	public string PrintInfo ()
	{
		return "(" + IP + " : " + port + ")";
	}
}

public class ServerTypeInfo
{
	public string TypeName;

	public int TypeValue;

	public int ID;

	public ServerTypeInfo ()
	{

	}
}
