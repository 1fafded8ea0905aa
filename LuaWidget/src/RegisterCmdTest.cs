using UnityEngine;
using AllStarProto;

/// <summary> Register cmd. </summary>
public class RegisterCmdTest : NetworkCommandTest<sRegisterUserReq, sRegisterUserResp>
{
	/// <summary> Send the specified account, pass and cb. </summary>
	/// <param name="account"> Account. </param>
	/// <param name="pass"> Pass. </param>
	/// <param name="cb"> Cb. </param>
	public virtual void Send (string account, string pass, OnReceiveDelegate cb)
	{
		RegisterListen (cb);
		sRegisterUserReq req = new sRegisterUserReq ();
		req.account = account;
		req.due = (int)MiscUtility.GetTimeLong ();
		req.pass = EncryptHelper.MD5Encrypt (account + req.channel + pass+"allstarplayer");
		req.kind = LoginNum.num;
		MonoSingleton<RuntimeDataManager>.Instance.Get<RuntimePlayerData> ().sAccount = account;
		parser.Send (req, gameMono);
	}

}
