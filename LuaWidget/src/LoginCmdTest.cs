using UnityEngine;
using AllStarProto;

public class LoginNum
{
	/// <summary>
	/// Sent as the login kind. The GUI buttons set it to 3 or 1 before a run starts.
	/// </summary>
	public static int num = 3;

}

/// <summary> Login user cmd. </summary>
public class LoginCmdTest : NetworkCommandTest<sSigninUserReq, sSigninUserResp>
{
	/// <summary> Send the specified account, pass and cb. </summary>
	/// <param name="account"> Account. </param>
	/// <param name="pass"> Pass. </param>
	/// <param name="cb"> Cb. </param>
	public virtual void Send (string account, string pass, OnReceiveDelegate cb)
	{
		RegisterListen (cb);
		sSigninUserReq req = new sSigninUserReq ();
		req.account = account;
		req.due = (int)MiscUtility.GetTimeLong ();
		// The pass is an MD5 of the account, channel, pass and a fixed suffix joined together.
		req.pass = EncryptHelper.MD5Encrypt (account + req.channel + pass + "allstarplayer");
		req.channel = "allstar";
		req.kind = LoginNum.num;
		parser.Send (req, gameMono);
	}

}

/// <summary> Login player cmd. </summary>
public class LoginPlayerCmdTest : NetworkCommandTest<sSigninPlayerReq, sSigninPlayerResp>
{
	/// <summary> Send the specified account, userrsp and cb. </summary>
	/// <param name="account"> Account. </param>
	/// <param name="userrsp"> Userrsp. </param>
	/// <param name="cb"> Cb. </param>
	public virtual void Send (string account, sSigninUserResp userrsp, OnReceiveDelegate cb)
	{
		RegisterListen (cb);
		sSigninPlayerReq req = new sSigninPlayerReq ();
		req.userid = userrsp.userid;
		req.account = account;
		req.channel = "allstar";
		req.token = userrsp.token;
		req.due = userrsp.due;
		parser.Send (req, gameMono);
	}


	/// <summary> Sends the debug. </summary>
	public void SendDebug (string account)
	{
		RegisterListen (OnLoginPlayerDebug);
		sSigninPlayerReq req = new sSigninPlayerReq ();

		// An account that is not a valid int falls back to userid 99999.
		try
		{
			req.userid = System.Convert.ToInt32 (account);
		}
		catch (System.Exception)
		{
			req.userid = 99999;
		}

		req.account = account;
		req.channel = string.Empty;
		req.token = "*";
		req.due = MiscUtility.GetTimeLong ();

		parser.Send (req, gameMono);
	}

	/// <summary> Raises the login player debug event. </summary>
	public void OnLoginPlayerDebug (object obj, int errorcode)
	{
		sSigninPlayerResp resp = obj as sSigninPlayerResp;
		RuntimePlayerData pdata = MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData> ();
		pdata.SetPlayerData (resp);
		LoginLogic logic = GameStateController.Instance.GetLogicInstance<LoginLogic> ();
		logic.OnSigninPlayerRsp (resp);
	}

}
