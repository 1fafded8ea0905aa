using UnityEngine;
using Google.ProtocolBuffers;
using AllStarProto;

/// <summary>
/// Holds one simulated player's login state. The same client is used for the account server and
/// then the logic server.
/// </summary>
public class GameNetMono
{
	public NetworkMono netWork;

	public TNet.GameClient Gameclient;

	/// <summary> The SignUserRsp. </summary>
	public sSigninUserResp SignUserRsp;

	private string user;

	public GameNetMono ()
	{
	}

	/// <summary> Init this instance. </summary>
	private void Init ()
	{
	}

	/// <summary> Sends the login account service request. </summary>
	public void LoginUserServer (string id)
	{
		var loginCmdTest = netWork.GetCmd<LoginCmdTest> ();
		user = id;
		string json = "<TEST_PASSWORD>";
		loginCmdTest.gameMono = this;
		loginCmdTest.Send (user, json, OnLoginReceive);
	}

	/// <summary> Raises the login receive event. </summary>
	private void OnLoginReceive (object obj, int error)
	{
		if (error != 0)
		{
			ATrace.Log ("Login failed! :  " + error, user);
		}
		else
		{
			ATrace.Log ("Login success! ", user);
			SignUserRsp = obj as sSigninUserResp;
			// After a good login the client drops the account-server link and connects to the
			// address and port in the reply. The next onConnect is then treated as the
			// logic-server connection.
			Gameclient.Disconnect ();
			var point = TNet.Tools.ResolveEndPoint (SignUserRsp.ip, SignUserRsp.port);
			Gameclient.Connect (point);
		}
	}
}
